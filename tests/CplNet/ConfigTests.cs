using System;
using System.IO;
using Cpl_Net;
using Xunit;

namespace Cysator.Tests
{
    /// <summary>
    /// The settings and units as the dialogs call them. Each test points CPL_CFG_FILE at a new
    /// file of its own and sets the variable back at the end; the store reads the file again
    /// whenever the variable names another one.
    /// </summary>
    public class ConfigTests : IDisposable
    {
        private readonly string before = Environment.GetEnvironmentVariable("CPL_CFG_FILE");
        private readonly string file = Path.Combine(Path.GetTempPath(), "cpl_cfg_" + Guid.NewGuid().ToString("N") + ".xml");
        private readonly string other = Path.Combine(Path.GetTempPath(), "cpl_cfg_" + Guid.NewGuid().ToString("N") + ".xml");

        public ConfigTests()
        {
            Environment.SetEnvironmentVariable("CPL_CFG_FILE", file);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("CPL_CFG_FILE", before);
            File.Delete(file);
            File.Delete(other);
        }

        /// <summary>Points the store at another, empty file and back, so it reads the first file again.</summary>
        private void Reload()
        {
            string s = null;
            Environment.SetEnvironmentVariable("CPL_CFG_FILE", other);
            Assert.False(Main.cfgGet(new object[] { "*FRONT*", "BUILD" }, ref s));
            Environment.SetEnvironmentVariable("CPL_CFG_FILE", file);
        }

        [Fact]
        public void SettingsAndObjectDataAreReadBackFromTheFile()
        {
            Ename obj = new Ename { Low = 0x7001, High = 0x7001 };
            Main.cfgSet("*FRONT*", "BUILD", "LOT");
            Main.cfgSet(new object[] { "*FRONT*", "POS", 2, "A", "PT" }, new Point3d(1.5, -2, 0.25));
            using (DtaFilePointer fp = DtaFilePointer.open(DtaType.OBJECT, DtaFilePointer.kReadWrite, obj))
                Assert.True(fp.lobjSet("W", 12.5));

            Reload();

            string build = null;
            Point3d pt = null;
            double w = 0;
            Assert.True(Main.cfgGet(new object[] { "*FRONT*", "BUILD" }, ref build));
            Assert.Equal("LOT", build);
            Assert.True(Main.cfgGet("*FRONT*", "POS", 2, "A", "PT", ref pt));
            Assert.Equal(new[] { 1.5, -2, 0.25 }, new[] { pt.x, pt.y, pt.z });
            using (DtaFilePointer fp = DtaFilePointer.open(DtaType.OBJECT, DtaFilePointer.kRead, obj))
                Assert.True(fp.lobjGet("W", ref w));
            Assert.Equal(12.5, w);
        }

        [Fact]
        public void AbsentKeyReturnsFalseAndLeavesTheValue()
        {
            Main.cfgSet(new object[] { "*PANEL_EDIT*", "PARM", "L" }, 2.5);

            int mode = 5;
            Ename e = new Ename { Low = 3, High = 4 };
            Assert.False(Main.cfgGet(new object[] { "*PANEL_EDIT*", "PARM", "MODE" }, ref mode));
            Assert.Equal(5, mode);
            Assert.False(Main.cfgGet(new object[] { "*PANEL_EDIT*", "PARM", "L" }, ref e));
            Assert.Equal(new Ename { Low = 3, High = 4 }, e);
        }

        [Fact]
        public void LengthIsConvertedBetweenUnits()
        {
            double d = 3.0;
            Assert.True(Main.acad_unit_cv(ref d, lUnit.acad_unit_in, lUnit.kMillimeter));
            Assert.Equal(76.2, d, 9);
        }
    }
}
