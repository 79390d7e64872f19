/*
 * Drives the element dialog and the stair dialog and checks what OK and Cancel leave behind. For
 * the element dialog, this means the *ELEM* axes. For the stair dialog, it means the stair's data
 * record. ElemWithTwoAxes and StairWithSpindle rebuild the starting state before each open,
 * because an OK run changes it. The stair dialog finds its stair through CplDrawing.Picks, so
 * StairWithSpindle fills that queue. StairRemove and the finally blocks clear the record, the
 * queue and the configuration keys afterwards.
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
    /// The element axes and stair dialogs as the example opens them (new, ShowDialog, m_ret): one
    /// control changed on the open dialog, then OK or Cancel. The controls are worked from Shown.
    /// </summary>
    public class ElemStairTests
    {
        //! An element whose root field F0 has two colinear axes with different widths B0.
        private static void ElemWithTwoAxes()
        {
            DataItem elem = new DataItem();
            elem.set(new object[] { "TREE", "" }, "F0");
            elem.set(new object[] { "FIELD", "F0", "AXIS", "A1", "ANGLE" }, 0.0);
            elem.set(new object[] { "FIELD", "F0", "AXIS", "A1", "DIVIDE" }, 0.5);
            elem.set(new object[] { "FIELD", "F0", "AXIS", "A1", "B0" }, 40.0);
            elem.set(new object[] { "FIELD", "F0", "AXIS", "A2", "ANGLE" }, 0.0);
            elem.set(new object[] { "FIELD", "F0", "AXIS", "A2", "DIVIDE" }, 0.5);
            elem.set(new object[] { "FIELD", "F0", "AXIS", "A2", "B0" }, 20.0);
            // A1 is the active axis, so its B0 of 40 is the width that the colinear option copies
            // to A2.
            elem.set(new object[] { "AXIS", "ACT" }, "A1");
            // AXIS_COLIN is 0 here, and the OK run expects the key to be gone afterwards.
            elem.set("AXIS_COLIN", 0);
            Main.cfgSet("*ELEM*", elem);
        }

        [Fact]
        public void ElemColinearAxesTakeTheWidthOnOkAndNotOnCancel()
        {
            try
            {
                // The stack is empty: the root field TREE/"" is the one edited.
                ElemWithTwoAxes();
                CysatorElemDlg dlg = Open<CysatorElemDlg>(d => {
                    Ctrl<CheckBox>(d, "chk_colin_equal").Checked = true;
                    Press(d, "btn_OK");
                });
                double b0 = 0;
                Assert.True(Main.cfgGet(new object[] { "*ELEM*", "FIELD", "F0", "AXIS", "A2", "B0" }, ref b0));
                // After OK, A2 has taken A1's width: 20 became 40.
                Assert.Equal(40.0, b0);
                int colin = 0;
                Assert.False(Main.cfgGet(new object[] { "*ELEM*", "AXIS_COLIN" }, ref colin));
                Assert.Equal(1, dlg.m_ret);

                // Rebuilt because the OK run changed A2's B0 and removed AXIS_COLIN.
                ElemWithTwoAxes();
                dlg = Open<CysatorElemDlg>(d => Press(d, "btn_Cancel"));
                Main.cfgGet(new object[] { "*ELEM*", "FIELD", "F0", "AXIS", "A2", "B0" }, ref b0);
                Assert.Equal(20.0, b0);
                Assert.Equal(0, dlg.m_ret);
            }
            finally
            {
                Main.cfgSet("*ELEM*", null);
            }
        }

        [Fact]
        public void ElemAxisDistanceThatFitsTheFieldIsTaken()
        {
            try
            {
                // A field 1000 wide and 2000 high; the axis A1 runs along x, so it divides the height.
                DataItem elem = new DataItem();
                elem.set(new object[] { "TREE", "" }, "F0");
                // The outline is a closed 1000 by 2000 rectangle, since Rect repeats its first
                // point at the end.
                elem.set(new object[] { "FIELD", "F0", "VL" }, Rect(1000, 2000));
                elem.set(new object[] { "FIELD", "F0", "AXIS", "A1", "ANGLE" }, 0.0);
                elem.set(new object[] { "FIELD", "F0", "AXIS", "A1", "DIVIDE" }, 0.5);
                Main.cfgSet("*ELEM*", elem);
                Open<CysatorElemDlg>(d => {
                    cplTextBox abs = Ctrl<cplTextBox>(d, "tb_abs");
                    abs.Text = "600";
                    // Modified is set together with Text, as if the value had been typed, before
                    // the validation runs.
                    abs.Modified = true;
                    // ValidateChildren raises validation so the typed distance is applied before
                    // OK. 600 on a height of 2000 gives a DIVIDE of 600 / 2000 = 0.3.
                    d.ValidateChildren();
                    Press(d, "btn_OK");
                });
                double div = 0;
                Assert.True(Main.cfgGet(new object[] { "*ELEM*", "FIELD", "F0", "AXIS", "A1", "DIVIDE" }, ref div));
                // Compared to 9 decimals, so a rounding difference in the division still passes.
                Assert.Equal(0.3, div, 9);
            }
            finally
            {
                Main.cfgSet("*ELEM*", null);
            }
        }

        //! A stair of one spindle flight (spindle over the steps, OV), picked as the stair edited.
        private static Ename StairWithSpindle()
        {
            Main.cfgSet("*STAIR*", null);
            Main.cfgSet(new object[] { "*STAIR*", "COURSE_MODE" }, "SPINDLE");
            Ename fn = null;
            Main.dictXRec(ref fn, new[] { "TEST_STAIR", "*U" }, true);
            DtaFilePointer fp = DtaFilePointer.open(DtaType.DATABASE, DtaFilePointer.kReadWrite, fn, null);
            // C is cleared first, so only the single flight written below exists.
            fp.set("C", null);
            fp.set(new object[] { "DEFAULT", "STEP", "H" }, 175.0);
            fp.set(new object[] { "C", 0, "TYPE" }, "SPINDLE");
            fp.set(new object[] { "C", 0, "HEIGHT" }, 2800.0);
            fp.set(new object[] { "C", 0, "ANG" }, 4.7);
            fp.set(new object[] { "C", 0, "SEGM", 0, "WIDTH" }, 900.0);
            fp.set(new object[] { "C", 0, "SPINDLE", "TYPE" }, "OV");
            DtaFilePointer.close(ref fp);
            // Picks is emptied and then filled with 100 copies of this record's name as Low/High
            // pairs. Each pick the dialog asks for, up to 100, then yields this stair.
            CplDrawing.Picks.Clear();
            for (int i = 0; i < 100; i++)
                CplDrawing.Picks.Enqueue(new long[] { fn.Low, fn.High });
            return fn;
        }

        private static string SpindleType(Ename fn)
        {
            string type = "";
            DtaFilePointer fp = DtaFilePointer.open(DtaType.DATABASE, DtaFilePointer.kRead, fn, null);
            fp.get(new object[] { "C", 0, "SPINDLE", "TYPE" }, ref type);
            DtaFilePointer.close(ref fp);
            return type;
        }

        //! Removes the stair's data again: the store keeps object data by entity name across runs.
        private static void StairRemove(Ename fn)
        {
            // fn stays null when StairWithSpindle failed before returning, and then there is
            // nothing to remove.
            if (fn == null) return;
            DtaFilePointer fp = DtaFilePointer.open(DtaType.DATABASE, DtaFilePointer.kReadWrite, fn, null);
            fp.set("C", null);
            fp.set("DEFAULT", null);
            DtaFilePointer.close(ref fp);
        }

        [Fact]
        public void StairSpindleTypeIsStoredOnOkAndNotOnCancel()
        {
            Ename fn = null;
            try
            {
                fn = StairWithSpindle();
                CysatorStairDlg dlg = Open<CysatorStairDlg>(d => {
                    Ctrl<RadioButton>(d, "is_fix_radio").PerformClick();
                    Press(d, "btn_OK");
                });
                Assert.Equal("FIX", SpindleType(fn));
                Assert.Equal(1, dlg.m_ret);

                // The record is removed and rebuilt, so the cancel run starts again from spindle
                // type OV.
                StairRemove(fn);
                fn = StairWithSpindle();
                dlg = Open<CysatorStairDlg>(d => Press(d, "btn_Cancel"));
                Assert.Equal("OV", SpindleType(fn));
                Assert.Equal(0, dlg.m_ret);
            }
            finally
            {
                StairRemove(fn);
                // Picks and *STAIR* and *STAIR_CALC* are cleared, so no picks or stair settings
                // carry over to another test.
                CplDrawing.Picks.Clear();
                Main.cfgSet("*STAIR*", null);
                Main.cfgSet("*STAIR_CALC*", null);
            }
        }
    }
}
