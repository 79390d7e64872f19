using System;
using System.Windows.Forms;
using Cpl_Net;
using SolriNia.Dialoge;
using Xunit;
using static Cysator.Tests.Dialogs;

namespace Cysator.Tests
{
    /// <summary>
    /// The facade dialog as the example opens it (by its class name, ShowDialog, m_ret): the
    /// tab chosen on the open dialog is kept as *FRONT*/MODE on OK; Cancel answers 0.
    /// </summary>
    public class FrontTests
    {
        [Fact]
        public void FrontPlusTabIsStoredAsModeOnOkAndCancelAnswersNil()
        {
            Main.cfgSet(new object[] { "*FRONT*", "MODE" }, null);
            try
            {
                CysatorFrontPlusDlg dlg = Open<CysatorFrontPlusDlg>(d => {
                    Ctrl<TabControl>(d, "TabCtrl").SelectedIndex = 1;
                    Ctrl<Button>(d, "btn_OK").PerformClick();
                });
                string mode = "";
                Main.cfgGet(new object[] { "*FRONT*", "MODE" }, ref mode);
                Assert.Equal("MULLION", mode);
                Assert.Equal(1, dlg.m_ret);

                dlg = Open<CysatorFrontPlusDlg>(d => Ctrl<Button>(d, "btn_Cancel").PerformClick());
                Assert.Equal(0, dlg.m_ret);
            }
            finally
            {
                Main.cfgSet(new object[] { "*FRONT*", "MODE" }, null);
            }
        }
    }
}
