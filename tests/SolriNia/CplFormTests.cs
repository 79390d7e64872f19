using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Cpl_CSharp.Basics;
using Cpl_Net;
using SolriNia.Basics;
using SolriNia.Dialoge;
using Xunit;
using static Cysator.Tests.Dialogs;

namespace Cysator.Tests
{
    /// <summary>
    /// The dialog base as the dialogs use it, on Vorlage opened the way the dialog example opens
    /// it (new, ShowDialog): its answer in m_ret after ShowDialog, and DlgInit run inside
    /// ShowDialog before the dialog's Load handlers. The buttons are pressed from Shown.
    /// </summary>
    public class CplFormTests
    {
        private static Vorlage Show(Action<Vorlage> onShown, int preset = 0, EventHandler onLoad = null)
        {
            Vorlage dlg = new Vorlage { m_ret = preset };
            dlg.Shown += (s, e) => onShown(dlg);
            if (onLoad != null)
                dlg.Load += onLoad;
            dlg.ShowDialog();
            dlg.Dispose();
            return dlg;
        }

        [Fact]
        public void OkSetsOneCancelZero()
        {
            Assert.Equal(1, Show(d => Press(d, "btn_OK"), preset: 99).m_ret);
            Assert.Equal(0, Show(d => Press(d, "btn_Cancel"), preset: 5).m_ret);
        }

        [Fact]
        public void CodeSetBeforeCloseStays()
        {
            Assert.Equal(107, Show(d => { d.m_ret = 107; d.Close(); }).m_ret);
            Assert.Equal(99, Show(d => d.Close(), preset: 99).m_ret);
        }

        [Fact]
        public void DlgInitRunsInShowDialogBeforeTheDialogsLoad()
        {
            Main.cfgSet("LANG", null);
            Main.cfgSet(new object[] { "*LABEL*", "MSG", "DLG_001" }, "Übernehmen");
            List<string> atLoad = new List<string>();
            Show(d => Press(d, "btn_Cancel"), onLoad: (s, e) => {
                Vorlage d = (Vorlage)s;
                atLoad.Add(d.m_helpTopic);
                atLoad.Add(d.Controls.Find("btn_OK", true)[0].Text);
            });
            Main.cfgSet(new object[] { "*LABEL*", "MSG", "DLG_001" }, null);
            // Vorlage's DlgInit sets the help topic and the button texts from its resource map.
            Assert.Equal(new[] { "cysator_", "Übernehmen" }, atLoad.ToArray());
        }
    }

    /// <summary>Settings paths built from parts, as the dialogs pass them to cfgGet and pipeGet.</summary>
    public class CfgPathTests
    {
        [Fact]
        public void PathFlattensArraysAndKeepsEmptyParts()
        {
            string[] prodSys = { "PROD", "SYS" };
            Assert.Equal(new[] { "PROD", "SYS", "", "TYPE" }, NetBase.CFG.Path(prodSys, "", "TYPE"));
            Assert.Equal(new[] { "A", "B", "C", "" }, NetBase.CFG.Path(new object[] { "A", new object[] { "B", new[] { "C" } } }, ""));
        }
    }

    /// <summary>The array helpers as lists and sets, and as sets of rows (cell coordinates).</summary>
    public class CplArrayTests
    {
        [Fact]
        public void SetOperationsKeepTheOrderOfTheFirst()
        {
            string[] a = { "D", "MAT", "SNR", "X" };
            Assert.Equal(new[] { "D", "X" }, CplArray.SetDiff(a, new[] { "SNR", "MAT" }));
            Assert.Equal(new[] { "MAT", "SNR" }, CplArray.SetSect(a, new[] { "SNR", "MAT", "Y" }));
            Assert.Equal(new[] { "D", "X" }, CplArray.Remove(CplArray.Remove(a, "MAT"), "SNR"));
            Assert.Equal(new[] { "FIELD", "D", "MAT", "SNR", "X" }, CplArray.InsertAt(a, 0, "FIELD"));
            Assert.Equal(2, CplArray.IndexOf<object>(new object[] { "A", 1, 2 }, 2));
        }

        [Fact]
        public void ListOperationsAsExtensionsOnArrays()
        {
            // The forms the import dialog writes: on int[], enum and object arrays.
            int[] rows = { 3, 5 };
            rows = rows.Append(7).InsertAt(0, 1).Remove(5);
            Assert.Equal(new[] { 1, 3, 7 }, rows);
            Assert.Equal(new[] { 1, 7 }, rows.RemoveAt(1));
            Assert.True(rows.Contains(7));
            Assert.Equal(2, rows.IndexOf(7));
            object[] keys = new object[] { "A", 2 }.Append(new object[] { "C" });
            Assert.Equal(new object[] { "A", 2, "C" }, keys);
            Assert.False(new[] { DayOfWeek.Monday }.Contains(DayOfWeek.Friday));
        }

        [Fact]
        public void RowSetsCompareRowsByTheirElements()
        {
            int[][] cells = new int[0][];
            cells = CplArray.Append(cells, new[] { 0, 1 });
            cells = CplArray.Append(cells, new[] { 1, 1 });
            cells = CplArray.Append(cells, new[] { 2, 0 });
            int[][] locked = { new[] { 1, 1 }, new[] { 3, 3 } };

            Assert.True(CplArray.Contains(cells, new[] { 2, 0 }));
            Assert.False(CplArray.Contains(cells, new[] { 0, 2 }));
            Assert.Equal(new[] { new[] { 0, 1 }, new[] { 2, 0 } }, CplArray.SetDiff(cells, locked));
            Assert.Equal(new[] { new[] { 1, 1 } }, CplArray.SetSect(cells, locked));
        }
    }
}
