using Cpl_Net;
using Cysator_Net;
using Xunit;

namespace Cysator.Tests
{
    /// <summary>Presets, fetching and order numbers, called as the dialogs call them.</summary>
    public class PresetTests
    {
        /// <summary>Clears the settings these tests use: the slot, presets, the object selected for restoring, orders.</summary>
        private static DtaFilePointer Reset()
        {
            DtaFilePointer cfg = DtaFilePointer.open(DtaType.kCfg, DtaFilePointer.kReadWrite);
            cfg.set("*FRONT*", null);
            cfg.set("*CYSATOR_OBJ_PROP*", null);
            cfg.set("*RESTORE*", null);
            cfg.set("*CYSATOR_ORDER*", null);
            return cfg;
        }

        [Fact]
        public void SavedPresetIsRestoredIntoTheTypeSettings()
        {
            using (DtaFilePointer cfg = Reset())
            {
                DataItem front = new DataItem();
                front.set("D", 8.5);
                Cysator_Net.Cysator.ObjPresetSave("FRONT", front);

                object[] presetKeys = new object[0];
                Assert.True(cfg.dir(new object[] { "*CYSATOR_OBJ_PROP*", "*FRONT*" }, ref presetKeys));
                Assert.Equal(new object[] { "D" }, presetKeys);

                Assert.Equal(1, LspDlg.ObjRestore("FRONT", 1, 0));
                double d = 0;
                Assert.True(cfg.get(new object[] { "*FRONT*", "D" }, ref d));
                Assert.Equal(8.5, d);
            }
        }

        [Fact]
        public void PresetRemoveReturns1OnlyWhenOneWasThere()
        {
            using (DtaFilePointer cfg = Reset())
            {
                Cysator_Net.Cysator.ObjPresetSave("FRONT", new DataItem());
                Assert.Equal(1, Cysator_Net.Cysator.ObjPresetRem("FRONT"));
                Assert.Null(cfg.get(new object[] { "*CYSATOR_OBJ_PROP*", "*FRONT*" }));
                Assert.Equal(0, Cysator_Net.Cysator.ObjPresetRem("FRONT"));
            }
        }

        [Fact]
        public void OrderNumberSetIsReadBack()
        {
            using (Reset())
            {
                Cysator_Net.Cysator.objOrderSet("REGION", "A-100");
                string article = "";
                Cysator_Net.Cysator.objOrderGet("REGION", ref article);
                Assert.Equal("A-100", article);
            }
        }

        [Fact]
        public void RestoreWithNothingSavedReturns0AndLeavesTheSettings()
        {
            using (DtaFilePointer cfg = Reset())
            {
                cfg.set(new object[] { "*FRONT*", "D" }, 3.0);
                Assert.Equal(0, LspDlg.ObjRestore("FRONT", 1, 0));
                double d = 0;
                Assert.True(cfg.get(new object[] { "*FRONT*", "D" }, ref d));
                Assert.Equal(3.0, d);
            }
        }
    }
}
