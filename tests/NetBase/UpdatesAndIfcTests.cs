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
    public class UpdatesAndIfcTests : StoreFile
    {
        private readonly string output = Path.Combine(Path.GetTempPath(), "netbase_" + Guid.NewGuid().ToString("N"));

        public override void Dispose()
        {
            base.Dispose();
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
        public void IfcExportWritesOneEntryPerObjectOfTheDrawingInTheStoreFile()
        {
            // The drawing as a run finds it: a store file written before, with a bar and, in a
            // folder, a panel, each with its label.
            File.WriteAllText(file, @"<store handseed=""20483"">
  <cfg t=""Dir""><e k=""*IFC_EXPORT*"" t=""Dir""><e k=""FILE"" t=""String"">" + output + @"</e></e></cfg>
  <dict ename=""20481 20481"" t=""List""><e t=""String"">CPL_OBJ</e><e t=""String"">BAR:B1</e></dict>
  <dict ename=""20482 20482"" t=""List""><e t=""String"">CPL_OBJ</e><e t=""String"">FOLDER:F1</e></dict>
  <dict ename=""20483 20483"" t=""List""><e t=""String"">CPL_OBJ</e><e t=""String"">FOLDER:F1</e><e t=""String"">PANEL:P1</e></dict>
  <object id=""&lt;20481,20481&gt;"" t=""Dir""><e k="""" t=""Dir""><e k=""LABEL"" t=""String"">Stütze 'A'</e></e></object>
  <object id=""&lt;20483,20483&gt;"" t=""Dir""><e k="""" t=""Dir""><e k=""LABEL"" t=""String"">Wand</e></e></object>
</store>");

            new NetBase.Ifc.Exporter().ExportIfc();

            string[] lines = File.ReadAllLines(output);
            Assert.Equal("ISO-10303-21;", lines[0]);
            Assert.Equal("END-ISO-10303-21;", lines.Last());
            string[] entries = lines.Where(l => l.Contains("=IFCBUILDINGELEMENTPROXY(")).ToArray();
            Assert.Equal(2, entries.Length);
            Assert.Contains(entries, l => l.Contains(",'St\\X2\\00FC\\X0\\tze ''A''',$,'BAR',$,$,'B1',"));
            Assert.Contains(entries, l => l.Contains(",'Wand',$,'PANEL',$,$,'P1',"));
        }
    }
}
