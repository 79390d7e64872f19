using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Cpl_CSharp.Basics;
using SolriNia.Basics;
using Xunit;

namespace Cysator.Tests
{
    /// <summary>
    /// The dialog base as the dialogs use it: its answer in m_ret after ShowDialog, and DlgInit
    /// run inside ShowDialog, after the caller's fields and before the dialog's own Load handler.
    /// The dialog here is the smallest one built on CplForm, pressed from its Shown event.
    /// </summary>
    public class CplFormTests
    {
        private class SmallDlg : CplForm
        {
            public readonly List<string> log = new List<string>();
            public string preset;
            public Action<SmallDlg> onShown;

            public SmallDlg()
            {
                Load += (s, e) => log.Add("Load " + m_helpTopic);
                Shown += (s, e) => onShown(this);
                // The dialog's own handler, as the dialogs register theirs: it only writes a mode.
                btn_OK.Click += (s, e) => log.Add("own OK");
            }

            public override void DlgInit()
            {
                m_helpTopic = "cysator_" + preset;
                log.Add("DlgInit");
            }

            public void pressOK() { btn_OK.PerformClick(); }
            public void pressCancel() { btn_Cancel.PerformClick(); }
            public void finish(int code) { m_ret = code; Close(); }
        }

        private static SmallDlg Show(Action<SmallDlg> onShown, int preset = 0)
        {
            SmallDlg dlg = new SmallDlg { onShown = onShown, preset = "small", m_ret = preset };
            dlg.ShowDialog();
            dlg.Dispose();
            return dlg;
        }

        [Fact]
        public void OkSetsOneAndCloses()
        {
            SmallDlg dlg = Show(d => d.pressOK(), preset: 99);
            Assert.Equal(1, dlg.m_ret);
            Assert.Contains("own OK", dlg.log);
        }

        [Fact]
        public void CancelSetsZero()
        {
            Assert.Equal(0, Show(d => d.pressCancel(), preset: 5).m_ret);
        }

        [Fact]
        public void CodeSetBeforeCloseStays()
        {
            Assert.Equal(107, Show(d => d.finish(107)).m_ret);
            Assert.Equal(99, Show(d => d.Close(), preset: 99).m_ret);
        }

        [Fact]
        public void DlgInitRunsInShowDialogBeforeTheDialogsLoad()
        {
            SmallDlg dlg = new SmallDlg { onShown = d => d.pressCancel() };
            Assert.Empty(dlg.log);
            dlg.preset = "set by the caller";
            dlg.ShowDialog();
            Assert.Equal(new[] { "DlgInit", "Load cysator_set by the caller" }, dlg.log.ToArray());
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
