/*
 * Drives the panel editor and the panel workshop dialog and checks the *PANEL_EDIT* and
 * *PANEL_EXT* keys they store, and their m_ret after OK and Cancel. The workshop test first writes
 * a *DWT* template entry for the dialog to offer.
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
    /// The panel editor and the panel workshop dialog as a caller opens them (new, ShowDialog,
    /// m_ret): one control changed on the open dialog, then OK or Cancel. The controls are
    /// worked from Shown.
    /// </summary>
    public class PanelEditWorkshopTests
    {
        [Fact]
        public void PanelEditStoresTheChosenTabAndStartsOnLayersAfterOkOrCancel()
        {
            Main.cfgSet("*PANEL_EDIT*", null);
            try
            {
                string mode = "";
                CysatorPanelEditDlg dlg = Open<CysatorPanelEditDlg>(d => {
                    TabControl tabs = Ctrl<TabControl>(d, "TabCtrl");
                    tabs.SelectedTab = (TabPage)Ctrl<Control>(d, "tab_admin");
                    // MODE is read while the dialog is still open: choosing tab_admin stores ADMIN
                    // at once, before OK is pressed.
                    Main.cfgGet(new object[] { "*PANEL_EDIT*", "MODE" }, ref mode);
                    Press(d, "btn_OK");
                });
                Assert.Equal("ADMIN", mode);
                // After OK, MODE reads PART, not the ADMIN seen while the admin tab was selected.
                Main.cfgGet(new object[] { "*PANEL_EDIT*", "MODE" }, ref mode);
                Assert.Equal("PART", mode);
                Assert.Equal(1, dlg.m_ret);

                dlg = Open<CysatorPanelEditDlg>(d => Press(d, "btn_Cancel"));
                Assert.Equal(0, dlg.m_ret);
            }
            finally
            {
                Main.cfgSet("*PANEL_EDIT*", null);
            }
        }

        [Fact]
        public void PanelWorkshopStoresFixedScalingOnOk()
        {
            Main.cfgSet("*DWT*", null);
            Main.cfgSet("*PANEL_EXT*", null);
            Main.cfgSet(new object[] { "*DWT*", "cysator_work_A3", "FILE" }, "a3.dwt");
            try
            {
                CysatorPanelWorkshopDlg dlg = Open<CysatorPanelWorkshopDlg>(d => {
                    CplModalPopup popup = Ctrl<CplModalPopup>(d, "cysatorModalPopup1");
                    // The popup's button is clicked before radio_fix is chosen. After OK, both the
                    // template and the FIX scale mode are stored.
                    popup.InternalButton.PerformClick();
                    Ctrl<RadioButton>(d, "radio_fix").PerformClick();
                    Press(d, "btn_OK");
                });
                string dwt = "", scalemode = "";
                Main.cfgGet(new object[] { "*PANEL_EXT*", "DWT" }, ref dwt);
                Main.cfgGet(new object[] { "*PANEL_EXT*", "DRAWING", "SCALEMODE" }, ref scalemode);
                Assert.Equal("cysator_work_A3", dwt);
                Assert.Equal("FIX", scalemode);
                Assert.Equal(1, dlg.m_ret);

                dlg = Open<CysatorPanelWorkshopDlg>(d => Press(d, "btn_Cancel"));
                Assert.Equal(0, dlg.m_ret);
            }
            finally
            {
                Main.cfgSet("*DWT*", null);
                Main.cfgSet("*PANEL_EXT*", null);
            }
        }
    }
}
