/*
 * Tests the section symbol and grid dialogs, and the two grid leader init functions, only through
 * the settings they leave behind, read with Main.cfgGet. Before acting, each test clears or sets
 * the keys it will read, so a value found afterwards can only come from the dialog or the init
 * call. The grid tests clear their keys again in finally blocks, so a failed assertion does not
 * carry settings into later tests. Dialogs.Open returns only after ShowDialog has returned, so
 * m_ret and the settings are read once the dialog is closed.
 */
using System;
using System.Windows.Forms;
using Cpl_Net;
using SolriNia.Controls;
using SolriNia.Dialoge;
using Xunit;
using static Cysator.Tests.Dialogs;

namespace Cysator.Tests
{
    /// <summary>
    /// The section symbol and grid dialogs as their callers open them (new, ShowDialog, m_ret):
    /// one control changed on the open dialog, then OK or Cancel. The controls are worked from
    /// Shown.
    /// </summary>
    public class DimCssymGridTests
    {
        [Fact]
        public void DimCssymAlignmentIsStoredOnOkAndNotOnCancel()
        {
            // Removing ALIGN makes cfgGet answer false unless the dialog writes the key, so the
            // assertion below proves a write and not a leftover value.
            Main.cfgSet(new object[] { "*CSSYM*", "ALIGN" }, null);

            // The lambda runs once the dialog is on screen; m_ret is read from the returned dialog
            // object after it has closed.
            CysatorDimCssymDlg dlg = Open<CysatorDimCssymDlg>(d => {
                Ctrl<RadioButton>(d, "align1Radio").PerformClick();
                Press(d, "btn_OK");
            });
            int align = 0;
            // cfgGet answers true only when the key exists, so this checks the write happened
            // before the value is compared.
            Assert.True(Main.cfgGet(new object[] { "*CSSYM*", "ALIGN" }, ref align));
            Assert.Equal(1, align);
            Assert.Equal(1, dlg.m_ret);

            // Written at once, and taken back by Cancel.
            Main.cfgSet(new object[] { "*CSSYM*", "ALIGN" }, null);
            dlg = Open<CysatorDimCssymDlg>(d => {
                Ctrl<RadioButton>(d, "align1Radio").PerformClick();
                Press(d, "btn_Cancel");
            });
            // False here means Cancel left the key absent, even though clicking the radio button
            // had already written it.
            Assert.False(Main.cfgGet(new object[] { "*CSSYM*", "ALIGN" }, ref align));
            Assert.Equal(0, dlg.m_ret);
        }

        [Fact]
        public void GridCountryIsStoredOnOkAndNotOnCancel()
        {
            // A country without a name before the others.
            DataItem countrys = new DataItem();
            countrys.set("1", "");
            countrys.set("43", "Österreich");
            countrys.set("49", "Deutschland");
            Main.cfgSet("*COUNTRY*", countrys);
            Main.cfgSet(new object[] { "*GRID*", "COUNTRY" }, "49");
            // MODE is cleared so the "MAIN" expected after OK must have been written by the
            // dialog.
            Main.cfgSet(new object[] { "*GRID*", "MODE" }, null);
            try
            {
                CysatorGridDlg dlg = Open<CysatorGridDlg>(d => {
                    CplCountryComboBox cb = Ctrl<CplCountryComboBox>(d, "cb_country");
                    // The entry is found by its code and not by a fixed index, because the unnamed
                    // country "1" sits among the items and the test does not rely on their order.
                    for (int i = 0; i < cb.Items.Count; i++)
                        if (cb.getCountryCode(i) == "43")
                            cb.SelectedIndex = i;
                    Press(d, "btn_OK");
                });
                string country = "", mode = "";
                Main.cfgGet(new object[] { "*GRID*", "COUNTRY" }, ref country);
                Main.cfgGet(new object[] { "*GRID*", "MODE" }, ref mode);
                Assert.Equal("43", country);
                Assert.Equal("MAIN", mode);
                Assert.Equal(1, dlg.m_ret);

                Main.cfgSet(new object[] { "*GRID*", "COUNTRY" }, "49");
                // COUNTRY was set back to "49" just before, so Cancel with no change must leave
                // "49" and give m_ret 0.
                dlg = Open<CysatorGridDlg>(d => Press(d, "btn_Cancel"));
                Main.cfgGet(new object[] { "*GRID*", "COUNTRY" }, ref country);
                Assert.Equal("49", country);
                Assert.Equal(0, dlg.m_ret);
            }
            finally
            {
                Main.cfgSet("*COUNTRY*", null);
                Main.cfgSet("*GRID*", null);
            }
        }

        [Fact]
        public void GridLeaderInitsKeepTheirSettingsUnderTheirOwnKeys()
        {
            Main.cfgSet("*DIM_GRID*", null);
            Main.cfgSet("*DIM_GRID_OUTL*", null);
            try
            {
                // Both inits run before either key is read, so one init overwriting the other's
                // SUBTYPE would fail the assertions.
                CysatorGridDlg.cysator_grid_ldr_init();
                CysatorGridDlg.cysator_grid_ldr_outl_init();
                string grid = "", outl = "";
                Main.cfgGet(new object[] { "*DIM_GRID*", "SUBTYPE" }, ref grid);
                Main.cfgGet(new object[] { "*DIM_GRID_OUTL*", "SUBTYPE" }, ref outl);
                Assert.Equal("GRID", grid);
                Assert.Equal("GRID_OUTL", outl);
            }
            finally
            {
                Main.cfgSet("*DIM_GRID*", null);
                Main.cfgSet("*DIM_GRID_OUTL*", null);
            }
        }

        [Fact]
        public void GridLeaderInitGivesTheFillColourItsDefault()
        {
            // The grid's leader source (GRID/SOURCE of the leader subtypes) without SFILLCLR.
            string src = "";
            // The settings key of the grid leader's source is looked up in the leader subtype
            // table; clearing it guarantees SFILLCLR is missing when the init runs.
            Main.ldrSubtypes().get(new object[] { "GRID", "SOURCE" }, ref src);
            Main.cfgSet(src, null);
            try
            {
                int sfillclr = 0;
                Assert.True(CysatorGridDlg.cysator_grid_ldr_init().get("SFILLCLR", ref sfillclr));
                // The init returns the leader data, so the default of 254 is checked on the
                // returned item.
                Assert.Equal(254, sfillclr);
            }
            finally
            {
                Main.cfgSet(src, null);
            }
        }
    }
}
