/*
 * Puts an element in *ELEM* whose root field F0 has its top-left cut set to G, then opens the
 * corner cut dialog and picks radio_tl_h. It checks that OK rewrites that cut to H on F0 and
 * answers 1, and that a cancelled second open answers 0.
 */
using System;
using System.Windows.Forms;
using Cpl_Net;
using SolriNia.Dialoge;
using Xunit;
using static Cysator.Tests.Dialogs;

namespace Cysator.Tests
{
    /// <summary>The corner cut dialog as the example opens it, on the element field being edited.</summary>
    public class ElemCutTests
    {
        [Fact]
        public void CornerCutIsStoredOnTheFieldAndCancelAnswersZero()
        {
            DataItem elem = new DataItem();
            // TREE with the empty key names the root field F0, which is the field the dialog
            // edits.
            elem.set(new object[] { "TREE", "" }, "F0");
            elem.set(new object[] { "FIELD", "F0", "OBJ" }, "E1");
            elem.set(new object[] { "FIELD", "F0", "CUT", "TL" }, "G");
            Main.cfgSet("*ELEM*", elem);
            try {
                CysatorElemCutDlg dlg = Open<CysatorElemCutDlg>(d => {
                    Ctrl<RadioButton>(d, "radio_tl_h").PerformClick();
                    Press(d, "btn_OK");
                });
                string cut = "";
                Assert.True(Main.cfgGet(new object[] { "*ELEM*", "FIELD", "F0", "CUT", "TL" }, ref cut));
                Assert.Equal("H", cut);
                Assert.Equal(1, dlg.m_ret);

                // The cancel run reuses the *ELEM* left by the OK run.
                Assert.Equal(0, Open<CysatorElemCutDlg>(d => Press(d, "btn_Cancel")).m_ret);
            } finally {
                Main.cfgSet("*ELEM*", null);
            }
        }
    }
}
