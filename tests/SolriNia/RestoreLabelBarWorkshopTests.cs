/*
 * Tests three dialogs of the plug-in by opening each the way its command does and driving it from
 * a callback run once the dialog is shown. Each class first resets the settings trees it touches
 * and seeds the objects the dialog needs, then checks the dialog's m_ret together with the
 * settings or object data it left behind. The restore and workshop tests open a dialog a second
 * time to confirm that what OK stored is read back, while Cancel stores nothing.
 */
using System;
using System.Windows.Forms;
using Cpl_Net;
using SolriNia.Dialoge;
using Xunit;

namespace Cysator.Tests
{
    /// <summary>
    /// The object restore dialog as cysator_obj_restore_dial opens it: useDialog set, libtype and
    /// subtype from *RESTORE* TYPE / SUBTYPE. For REGION its apply mode is *REGION_USE* MODE.
    /// </summary>
    public class ObjRestoreDlgTests
    {
        /// <summary>
        /// libtype and subtype are only assigned when *RESTORE* TYPE and SUBTYPE exist, so Reset
        /// must run first or the dialog keeps its own defaults.
        /// </summary>
        private static CysatorObjRestoreDlg Open(Action<CysatorObjRestoreDlg> onShown)
        {
            CysatorObjRestoreDlg dlg = new CysatorObjRestoreDlg { useDialog = true };
            string type = "", subtype = "";
            if (Main.cfgGet(new object[] { "*RESTORE*", "TYPE" }, ref type)) dlg.libtype = type;
            if (Main.cfgGet(new object[] { "*RESTORE*", "SUBTYPE" }, ref subtype)) dlg.subtype = subtype;
            return Dialogs.Open(dlg, onShown);
        }

        /// <summary>
        /// Searches nested controls too; indexing [0] throws if the name is absent, so a renamed
        /// control fails the test at once.
        /// </summary>
        private static Control Find(Form dlg, string name) => dlg.Controls.Find(name, true)[0];

        //! A region object in the drawing, selected for restoring.
        private static void Reset()
        {
            // The whole trees are cleared before TYPE and SUBTYPE are seeded, so a MODE left by
            // another test cannot make the update radio start out checked; clearing after seeding
            // would wipe TYPE again.
            Main.cfgSet("*RESTORE*", null);
            Main.cfgSet("*REGION_USE*", null);
            // Cleared so the final assertion shows that neither dialog run wrote 3D_MODE.
            Main.cfgSet(new object[] { "", "3D_MODE" }, null);
            Main.cfgSet(new object[] { "*RESTORE*", "TYPE" }, "REGION");
            Main.cfgSet(new object[] { "*RESTORE*", "SUBTYPE" }, "REGION");
            Ename obj = null;
            // The ename dictXRec fills in for the key path CPL_OBJ / REGION:R1 (create flag true)
            // becomes *RESTORE* BGR, the object the dialog restores.
            Main.dictXRec(ref obj, new[] { "CPL_OBJ", "REGION:R1" }, true);
            Main.cfgSet(new object[] { "*RESTORE*", "BGR" }, obj);
        }

        [Fact]
        public void RegionModeIsWrittenAndReadUnderRegionUse()
        {
            Reset();
            // First run: update chosen and OK pressed, so the mode must be stored as UPDATE under
            // *REGION_USE* MODE and m_ret must be 1.
            CysatorObjRestoreDlg dlg = Open(d => {
                ((RadioButton)Find(d, "updateRadio")).Checked = true;
                ((Button)Find(d, "btn_OK")).PerformClick();
            });
            string mode = "";
            Assert.True(Main.cfgGet(new object[] { "*REGION_USE*", "MODE" }, ref mode));
            Assert.Equal("UPDATE", mode);
            Assert.Equal(1, dlg.m_ret);

            bool update = false;
            // Second run only reads the radio as loaded from the settings; Cancel keeps it from
            // writing anything.
            Open(d => { update = ((RadioButton)Find(d, "updateRadio")).Checked; ((Button)Find(d, "btn_Cancel")).PerformClick(); });
            Assert.True(update);
            // The one-argument cfgGet returns the stored value, so null means the key was never
            // written.
            Assert.Null(Main.cfgGet(new object[] { "", "3D_MODE" }));
        }

        [Fact]
        public void BarSectionHatchTickedStaysTickedWhenReopened()
        {
            // The bar's section properties ("Schnitt...", cysator_bar_cs_prop): Schraffur ticked, OK.
            Main.cfgSet(new object[] { "*CYSATOR_BAR*", "CS", "HATCH" }, null);
            // This test does not use Reset; the finally block clears *CYSATOR_BAR* even when the
            // assertion fails, so the ticked hatch cannot leak into other tests.
            try
            {
                Dialogs.Open(new CysatorBarCsPropDlg(), d => {
                    ((CheckBox)Find(d, "hatchChk")).Checked = true;
                    ((Button)Find(d, "btn_OK")).PerformClick();
                });
                bool hatch = false;
                Dialogs.Open(new CysatorBarCsPropDlg(), d => {
                    hatch = ((CheckBox)Find(d, "hatchChk")).Checked;
                    ((Button)Find(d, "btn_Cancel")).PerformClick();
                });
                Assert.True(hatch);
            }
            finally
            {
                Main.cfgSet("*CYSATOR_BAR*", null);
            }
        }
    }

    /// <summary>
    /// The bar label dialog as cysator_logi_elem_label_bar_menu opens it (menu()): the bar types of
    /// the *LOGI_ELEM* ORIG object, the selection written back to it on OK.
    /// </summary>
    public class LogiElemLabelBarDlgTests
    {
        /// <summary>
        /// Creates an object holding two bar types, B1 and B2, each with a label, and publishes it
        /// as *LOGI_ELEM* ORIG; the ename is returned so Order can read the same object afterwards.
        /// </summary>
        private static Ename Reset()
        {
            Main.cfgSet("*LOGI_ELEM*", null);
            Ename fn = null;
            Main.dictXRec(ref fn, new[] { "TEST_LOGI_ELEM", "*U" }, true);
            DtaFilePointer fp = DtaFilePointer.open(DtaType.LOGI_ELEM_BAR, DtaFilePointer.kReadWrite, fn, null);
            fp.set(new object[] { "BARS", "B1", "LABEL" }, "Pfosten");
            fp.set(new object[] { "BARS", "B2", "LABEL" }, "Riegel");
            DtaFilePointer.close(ref fp);
            Main.cfgSet(new object[] { "*LOGI_ELEM*", "ORIG" }, fn);
            return fn;
        }

        /// <summary>
        /// Reads the order the dialog wrote on OK through a read-only pointer; it stays null if
        /// nothing was written.
        /// </summary>
        private static string[] Order(Ename fn)
        {
            string[] order = null;
            DtaFilePointer fp = DtaFilePointer.open(DtaType.LOGI_ELEM_BAR, DtaFilePointer.kRead, fn, null);
            fp.get(new object[] { "DIMENSION", "LABEL", "BAR", "ORDER" }, ref order);
            DtaFilePointer.close(ref fp);
            return order;
        }

        /// <summary>
        /// Shown is hooked before menu() because the callback must run while menu() has the dialog
        /// open; m_ret is still read from the disposed instance.
        /// </summary>
        private static CysatorLogiElemLabelBarDlg Menu(Action<Form> onShown)
        {
            CysatorLogiElemLabelBarDlg dlg = new CysatorLogiElemLabelBarDlg();
            dlg.Shown += (s, e) => onShown(dlg);
            dlg.menu();
            dlg.Dispose();
            return dlg;
        }

        [Fact]
        public void OkWritesTheSelectedBarTypesToTheObject()
        {
            Ename fn = Reset();
            // With B1 and B2 listed, deselecting the first item leaves only B2, so OK must write
            // the order ["B2"].
            CysatorLogiElemLabelBarDlg dlg = Menu(d => {
                ((ListView)d.Controls.Find("orderLv", true)[0]).Items[0].Selected = false;
                ((Button)d.Controls.Find("btn_OK", true)[0]).PerformClick();
            });
            Assert.Equal(1, dlg.m_ret);
            Assert.Equal(new[] { "B2" }, Order(fn));
        }
    }

    /// <summary>
    /// The attribute binding dialog of the workshop drawings on the settings of a drawing
    /// configuration (*BAR_EXT*), and its static seeding of the bindings.
    /// </summary>
    public class BarWorkshopAttDlgTests
    {
        /// <summary>
        /// Serves both as the key the dialog is built on and, in the seeding test, as the value of
        /// *WORKSHOP* CFG.
        /// </summary>
        private const string Cfg = "*BAR_EXT*";

        //! A template T whose layout L has the title-block attributes AUFTR and GEZ.
        private static void Reset()
        {
            // Template T, layout L, gives the caption attributes AUFTR and GEZ empty values; these
            // attribute names are what the seeding binds.
            Main.cfgSet(Cfg, null);
            Main.cfgSet("*WORKSHOP*", null);
            Main.cfgSet("*DWT*", null);
            Main.cfgSet(new object[] { Cfg, "DWT" }, "T");
            Main.cfgSet(new object[] { Cfg, "DRAWING", "LAYOUT" }, "L");
            Main.cfgSet(new object[] { "*DWT*", "T", "LAYOUT", "L", "CAPTION", "ATT", "AUFTR", "VALUE" }, "");
            Main.cfgSet(new object[] { "*DWT*", "T", "LAYOUT", "L", "CAPTION", "ATT", "GEZ", "VALUE" }, "");
        }

        private static string Get(params object[] key)
        {
            string v = null;
            Main.cfgGet(key, ref v);
            return v;
        }

        private static CysatorBarWorkshopAttDlg Open(Action<CysatorBarWorkshopAttDlg> onShown)
        {
            return Dialogs.Open(new CysatorBarWorkshopAttDlg(Cfg), onShown);
        }

        [Fact]
        public void BindsSeedTheDefaultsOnceForAMode()
        {
            Reset();
            Main.cfgSet(new object[] { "*WORKSHOP*", "CFG" }, Cfg);
            // Seeding CAPTION with true gives AUFTR the binding CCOM and GEZ the binding USER.
            CysatorBarWorkshopAttDlg.cysator_bar_workshop_att_binds("CAPTION", true);
            Assert.Equal("CCOM", Get(Cfg, "BIND", "CAPTION", "AUFTR"));
            Assert.Equal("USER", Get(Cfg, "BIND", "CAPTION", "GEZ"));

            // a binding the user changed stays; the dialog does not seed a mode again
            Main.cfgSet(new object[] { Cfg, "BIND", "CAPTION", "AUFTR" }, "CPART");
            // AUFTR changed to CPART and GEZ removed; seeding again with false and constructing
            // the dialog must leave both as they are.
            Main.cfgSet(new object[] { Cfg, "BIND", "CAPTION", "GEZ" }, null);
            CysatorBarWorkshopAttDlg.cysator_bar_workshop_att_binds("CAPTION", false);
            new CysatorBarWorkshopAttDlg(Cfg).Dispose();
            Assert.Equal("CPART", Get(Cfg, "BIND", "CAPTION", "AUFTR"));
            Assert.Null(Get(Cfg, "BIND", "CAPTION", "GEZ"));
        }

        [Fact]
        public void OkKeepsTheModeTheUserChose()
        {
            Reset();
            // A frame attribute is added so that OK in FRAME mode, used here for the first time,
            // seeds its PATH binding.
            Main.cfgSet(new object[] { "*DWT*", "T", "LAYOUT", "L", "FRAME", "ATT", "CYSATOR_PATH_PL", "VALUE" }, "");
            CysatorBarWorkshopAttDlg dlg = Open(d => {
                ((RadioButton)d.Controls.Find("radio_frame", true)[0]).PerformClick();
                ((Button)d.Controls.Find("btn_OK", true)[0]).PerformClick();
            });
            Assert.Equal(1, dlg.m_ret);
            // The mode picked with the radio button is stored under DRAWING MODE.
            Assert.Equal("FRAME", Get(Cfg, "DRAWING", "MODE"));
            // the mode first used here gets its default bindings
            Assert.Equal("PATH", Get(Cfg, "BIND", "FRAME", "CYSATOR_PATH_PL"));
        }
    }
}
