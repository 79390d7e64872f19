using System;
using System.Globalization;
using System.Threading;
using Cpl_Net;
using SolriNia.Controls;
using Xunit;

namespace Cysator.Tests
{
    /// <summary>The text box of the dialogs: numbers shown and read back in its format and units.</summary>
    public class ControlTests
    {
        private static cplTextBox Box(cplTextBox.type t, int flag, int prec, lUnit baseUnits, lUnit dispUnits)
        {
            cplEditProp p = new cplEditProp();
            p.format = lFormat.kDecimal;
            p.type = t;
            p.flag = flag;
            p.prec = prec;
            p.baseUnits = baseUnits;
            p.dispUnits = dispUnits;
            cplTextBox tb = new cplTextBox();
            tb.setEditFlags(p);
            return tb;
        }

        [Fact]
        public void ValueFollowsTheFormatFlags()
        {
            // 71: without sign, not zero, fixed decimals, with the unit's name.
            using (cplTextBox tb = Box(cplTextBox.type.kFloat, 71, 2, lUnit.kMillimeter, lUnit.kMillimeter)) {
                tb.setVal(-12.5);
                Assert.Equal("12.50 " + Main.acad_unit_sh(lUnit.kMillimeter), tb.Text);
                double v = 0;
                Assert.True(tb.getVal(ref v));
                Assert.Equal(12.5, v);
                tb.Text = "0";
                v = 7;
                Assert.False(tb.getVal(ref v));
                Assert.Equal(7, v);
            }
            // 0: trailing zeros dropped; an integer box rounds.
            using (cplTextBox tb = Box(cplTextBox.type.kFloat, 0, 2, lUnit.kMillimeter, lUnit.kMillimeter)) {
                tb.setVal(-12.5);
                Assert.Equal("-12.5", tb.Text);
            }
            using (cplTextBox tb = Box(cplTextBox.type.kInt, 0, 2, lUnit.kUnitsUndefined, lUnit.kUnitsUndefined)) {
                tb.Text = "4.6";
                int n = 0;
                Assert.True(tb.getVal(ref n));
                Assert.Equal(5, n);
            }
        }

        [Fact]
        public void ValueIsShownInTheDisplayUnitAndReadBackInTheBaseUnit()
        {
            CultureInfo before = Thread.CurrentThread.CurrentCulture;
            try {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                // 0x08: the culture's decimal separator.
                using (cplTextBox tb = Box(cplTextBox.type.kFloat, 0x08, 2, lUnit.kMillimeter, lUnit.kCentimeters)) {
                    tb.setVal(125);
                    Assert.Equal("12,5", tb.Text);
                    tb.Text = "3,5";
                    double v = 0;
                    Assert.True(tb.getVal(ref v));
                    Assert.Equal(35, v, 9);
                }
            } finally {
                Thread.CurrentThread.CurrentCulture = before;
            }
        }
    }
}
