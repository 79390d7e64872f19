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
    /// The front dialog as the library opens it (new, ShowDialog, m_ret): its rough opening popup
    /// opened on the shown dialog, then OK or Cancel.
    /// </summary>
    public class FrontDlgTests
    {
        [Fact]
        public void FrontMainModeIsStoredOnOkAndCancelReturnsZero()
        {
            object[] mainMode = { "*FRONT*", "MAIN_MODE" };
            // MAIN_MODE is cleared first, so ROUGH can only come from the click.
            Main.cfgSet(mainMode, null);
            try
            {
                string roughText = "";
                CysatorFrontDlg dlg = Open<CysatorFrontDlg>(d => {
                    // The text is read before the click, so the label is checked as the dialog
                    // opened it.
                    roughText = Ctrl<CplModalPopup>(d, "cysatorModalPopup2").InternalButton.Text;
                    ((CplModalPopup)d.Controls.Find("cysatorModalPopup2", true)[0]).InternalButton.PerformClick();
                    Press(d, "btn_OK");
                });
                string mode = "";
                Assert.True(Main.cfgGet(mainMode, ref mode));
                // The popup click alone sets MAIN_MODE, since OK follows with no other control
                // changed.
                Assert.Equal("ROUGH", mode);
                Assert.Equal("Rohbau", roughText);
                Assert.Equal(1, dlg.m_ret);

                dlg = Open<CysatorFrontDlg>(d => Press(d, "btn_Cancel"));
                Assert.Equal(0, dlg.m_ret);
            }
            finally
            {
                Main.cfgSet(mainMode, null);
            }
        }
    }
}
