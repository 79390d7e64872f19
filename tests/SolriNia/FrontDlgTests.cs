using System;
using System.Windows.Forms;
using Cpl_Net;
using SolriNia.Controls;
using SolriNia.Dialoge;
using Xunit;

namespace Cysator.Tests
{
    /// <summary>
    /// The front dialog as the library opens it (new, ShowDialog, m_ret): its rough opening popup
    /// opened on the shown dialog, then OK or Cancel.
    /// </summary>
    public class FrontDlgTests
    {
        private static CysatorFrontDlg Open(Action<CysatorFrontDlg> onShown)
        {
            CysatorFrontDlg dlg = new CysatorFrontDlg();
            dlg.Shown += (s, e) => onShown(dlg);
            dlg.ShowDialog();
            dlg.Dispose();
            return dlg;
        }

        private static void Press(Form dlg, string button)
        {
            ((Button)dlg.Controls.Find(button, true)[0]).PerformClick();
        }

        [Fact]
        public void FrontMainModeIsStoredOnOkAndCancelReturnsZero()
        {
            object[] mainMode = { "*FRONT*", "MAIN_MODE" };
            Main.cfgSet(mainMode, null);
            try
            {
                CysatorFrontDlg dlg = Open(d => {
                    ((CplModalPopup)d.Controls.Find("cysatorModalPopup2", true)[0]).InternalButton.PerformClick();
                    Press(d, "btn_OK");
                });
                string mode = "";
                Assert.True(Main.cfgGet(mainMode, ref mode));
                Assert.Equal("ROUGH", mode);
                Assert.Equal(1, dlg.m_ret);

                dlg = Open(d => Press(d, "btn_Cancel"));
                Assert.Equal(0, dlg.m_ret);
            }
            finally
            {
                Main.cfgSet(mainMode, null);
            }
        }
    }
}
