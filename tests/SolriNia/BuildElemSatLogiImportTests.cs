/*
 * Opens the build select, build renumber, bar SAT export and LOGI import dialogs, either through
 * their static menu functions or directly, works one control once each dialog is up, and checks
 * what OK or Cancel leave in the configuration store and the drawing's object data. OnShown
 * watches Application.Idle so that a dialog shown modally inside run() is found among the open
 * forms and worked. Nested OnShown calls work a dialog that a button of another dialog opens. Each
 * test clears the configuration keys it touches in finally, so the next test starts without them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Cpl_Net;
using SolriNia.Controls;
using SolriNia.Dialoge;
using Xunit;
using static Cysator.Tests.Dialogs;

namespace Cysator.Tests
{
    /// <summary>
    /// BuildSelect, BuildRenumber, BarSatExport and LogiObjImport as their callers open them: one
    /// control changed on the open dialog, then OK or Cancel. The controls are worked once the
    /// dialog is shown.
    /// </summary>
    public class BuildElemSatLogiImportTests
    {
        //! Works the first dialog of type T that is shown while run() runs, once it is up.
        private static void OnShown<T>(Action<T> act, Action run) where T : Form
        {
            // The handler is declared null first so that the lambda can remove itself from
            // Application.Idle by reference.
            EventHandler idle = null;
            idle = (s, e) => {
                // Idle can fire before the dialog is visible or while other forms are open, so the
                // handler just returns and waits for a later idle when no visible T is found.
                T dlg = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dlg == null)
                    return;
                // The handler is removed before act runs, because act may open a nested modal
                // dialog whose message loop raises Idle again and would otherwise run act a second
                // time.
                Application.Idle -= idle;
                act(dlg);
            };
            Application.Idle += idle;
            // finally removes the handler even when no T was ever shown or run throws, so it
            // cannot fire during a later test.
            try { run(); } finally { Application.Idle -= idle; }
        }

        //! A project of the drawing (TYPE PROJECT in its object data), the build choice reset.
        private static Ename Project()
        {
            // Clearing *BUILD* drops any earlier ACT or OBJ, so the select menu starts with no
            // build chosen.
            Main.cfgSet("*BUILD*", null);
            // Six hex characters of a new Guid give each call its own dictionary path CPL_OBJ /
            // PROJECT:P…, so the project does not meet one left from an earlier run.
            Ename prj = Main.dictObj(new[] { "CPL_OBJ", "PROJECT:P" + Guid.NewGuid().ToString("N").Substring(0, 6) });
            DtaFilePointer fp = DtaFilePointer.open(DtaType.kObject, DtaFilePointer.kReadWrite, prj, null);
            // The path { "", "TYPE" } writes TYPE under the empty top key, the same layout the
            // store file in the import test gives its new project.
            fp.lobjSet(new object[] { "", "TYPE" }, "PROJECT");
            DtaFilePointer.close(ref fp);
            return prj;
        }

        private static void Select(TreeView tv, Ename e)
        {
            Func<TreeNodeCollection, TreeNode> find = null;
            // Searches depth first and returns the first node whose Tag equals e. If no node
            // matches, it returns null and the selection is cleared.
            find = nodes => nodes.Cast<TreeNode>().Select(n => e.Equals(n.Tag) ? n : find(n.Nodes)).FirstOrDefault(n => n != null);
            tv.SelectedNode = find(tv.Nodes);
        }

        [Fact]
        public void BuildSelectMenuReturnsTheChosenProjectOnOkAndNullOnCancel()
        {
            Ename prj = Project();
            try
            {
                Ename res = null;
                OnShown<CysatorBuildSelectDlg>(d => {
                    // The project is picked by the Ename in its node's Tag, not by its text.
                    Select(Ctrl<CplBuildTreeView>(d, "project_tv"), prj);
                    Press(d, "btn_OK");
                }, () => res = CysatorBuildSelectDlg.cysator_build_select_menu());
                Assert.Equal(prj, res);
                int act = 0;
                Main.cfgGet(new object[] { "*BUILD*", "ACT" }, ref act);
                Assert.Equal(1, act);

                // The second run starts with the state the OK run left, so a null result shows
                // that Cancel ignores the stored choice.
                OnShown<CysatorBuildSelectDlg>(d => Press(d, "btn_Cancel"),
                    () => res = CysatorBuildSelectDlg.cysator_build_select_menu());
                Assert.Null(res);
            }
            finally
            {
                Main.cfgSet("*BUILD*", null);
            }
        }

        [Fact]
        public void BuildSelectMenuListsAProjectAddedThere()
        {
            string name = "Haus " + Guid.NewGuid().ToString("N").Substring(0, 6);
            string[] listed = null;
            string top = null;
            OnShown<CysatorBuildSelectDlg>(d => {
                // This inner OnShown registers while the outer act is running. The outer handler
                // is already removed, so only the inner one picks up the new-object dialog that
                // add_btn opens.
                OnShown<CysatorBuildObjNewDlg>(n => {
                    Ctrl<TextBox>(n, "name_tb").Text = name;
                    Press(n, "btn_OK");
                }, () => Press(d, "add_btn"));
                // Projects are listed as children of the first root node, and this is read after
                // the nested dialog has closed.
                listed = Ctrl<CplBuildTreeView>(d, "project_tv").Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
                // The renumber dialog reads a project's NAME at the top of its data.
                top = Top(Main.libDwgObjects("PROJECT")[name], "NAME");
                // The menu is cancelled, so its return value is not part of this test.
                Press(d, "btn_Cancel");
            }, () => CysatorBuildSelectDlg.cysator_build_select_menu());
            Assert.Contains(name, listed);
            Assert.Equal(name, top);
        }

        //! A project's value at the top level of its data; "" where it has none.
        private static string Top(Ename prj, string key)
        {
            string s = "";
            DtaFilePointer fp = DtaFilePointer.open(DtaType.kObject, DtaFilePointer.kRead, prj, null);
            fp.lobjGet(key, ref s);
            DtaFilePointer.close(ref fp);
            return s;
        }

        [Fact]
        public void BuildImportTakesInTheOtherDrawingsNewProjectsWithTheirData()
        {
            Ename prj = Project();
            // kept is the name of a project that already exists, and the store file offers a
            // project under that same name.
            string kept = Main.objDictName(prj, false), name = "Halle " + Guid.NewGuid().ToString("N").Substring(0, 6);
            string dwg = Path.Combine(Path.GetTempPath(), "dwg_" + Guid.NewGuid().ToString("N") + ".xml");
            // In the store file, dict 4097 names the new project and 4098 names the kept one.
            // Object 4097 carries TYPE PROJECT and OFFER A-17, while 4098 carries only OFFER B-2.
            // Ids are written as <4097,4097> with escaped brackets.
            File.WriteAllText(dwg, "<store>"
                + "<dict ename=\"4097 4097\" t=\"List\"><e t=\"String\">CPL_OBJ</e><e t=\"String\">PROJECT:" + name + "</e></dict>"
                + "<dict ename=\"4098 4098\" t=\"List\"><e t=\"String\">CPL_OBJ</e><e t=\"String\">PROJECT:" + kept + "</e></dict>"
                + "<object id=\"&lt;4097,4097&gt;\" t=\"Dir\"><e k=\"\" t=\"Dir\"><e k=\"TYPE\" t=\"String\">PROJECT</e></e>"
                + "<e k=\"OFFER\" t=\"String\">A-17</e></object>"
                + "<object id=\"&lt;4098,4098&gt;\" t=\"Dir\"><e k=\"OFFER\" t=\"String\">B-2</e></object></store>");
            try
            {
                string[] listed = null, offers = null;
                Dictionary<string, Ename> prjs = null;
                // choose is used twice: once from the dialog's import button, and once for the
                // direct import call below.
                Action<CysatorBuildAdminDlg> choose = a => {
                    Ctrl<TextBox>(a, "dwg_tb").Text = dwg;
                    Press(a, "btn_OK");
                };
                OnShown<CysatorBuildSelectDlg>(d => {
                    // The dialog type is inferred from choose, so this waits for the
                    // CysatorBuildAdminDlg that import_btn opens.
                    OnShown(choose, () => Press(d, "import_btn"));
                    listed = Ctrl<CplBuildTreeView>(d, "project_tv").Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
                    prjs = Main.libDwgObjects("PROJECT");
                    offers = new[] { Top(prjs[name], "OFFER"), Top(prj, "OFFER") };
                    Press(d, "btn_Cancel");
                }, () => CysatorBuildSelectDlg.cysator_build_select_menu());
                Assert.Contains(name, listed);
                // The name that already existed must appear exactly once, not a second time next
                // to the imported copy.
                Assert.Equal(1, listed.Count(t => t == kept));
                Assert.Equal(prj, prjs[kept]);
                // The new project arrives with its OFFER A-17. The existing project stays without
                // an OFFER, so B-2 was not merged into it.
                Assert.Equal(new[] { "A-17", "" }, offers);

                // A drawing that is no store file gives no projects.
                File.WriteAllText(dwg, "AC1032 binary");
                // any starts true, so the assert proves that the call returned false rather than
                // leaving the start value.
                bool any = true;
                OnShown(choose, () => any = CysatorBuildAdminDlg.cysator_dwg_build_import());
                Assert.False(any);
            }
            finally
            {
                // The temp file is deleted whether or not the asserts pass.
                File.Delete(dwg);
            }
        }

        [Fact]
        public void BuildRenumberStoresTheObjectKindsAndAnswersOkOrCancel()
        {
            Ename prj = Project();
            // ACT 1 and OBJ prj mark prj as the chosen build, as the select menu leaves it after
            // OK.
            Main.cfgSet(new object[] { "*BUILD*", "ACT" }, 1);
            Main.cfgSet(new object[] { "*BUILD*", "OBJ" }, prj);
            // With OBJ_TYPE preset to 2, checking bar_chk and pressing OK stores 3.
            Main.cfgSet(new object[] { "*BUILD*", "RENUMBER", "OBJ_TYPE" }, 2);
            try
            {
                CysatorBuildRenumberDlg dlg = Open(new CysatorBuildRenumberDlg(), d => {
                    Ctrl<CheckBox>(d, "bar_chk").Checked = true;
                    Press(d, "btn_OK");
                });
                int kinds = 0;
                Main.cfgGet(new object[] { "*BUILD*", "RENUMBER", "OBJ_TYPE" }, ref kinds);
                Assert.Equal(3, kinds);
                Assert.Equal(1, dlg.m_ret);

                // Open disposes the dialog, but m_ret can still be read from the returned
                // instance.
                dlg = Open(new CysatorBuildRenumberDlg(), d => Press(d, "btn_Cancel"));
                Assert.Equal(0, dlg.m_ret);
            }
            finally
            {
                Main.cfgSet("*BUILD*", null);
            }
        }

        [Fact]
        public void BarSatExportOpensOnTheStoredTabAndAnswersOkOrCancel()
        {
            Main.cfgSet(new object[] { "*SAT_EXPORT*", "MODE" }, "OPTION");
            try
            {
                string tab = null;
                CysatorBarSatExportDlg dlg = Open(new CysatorBarSatExportDlg(), d => {
                    // The tab is read at Shown, before anything is changed, so it reflects the
                    // stored MODE OPTION.
                    tab = Ctrl<TabControl>(d, "tabControl1").SelectedTab.Name;
                    Press(d, "btn_OK");
                });
                Assert.Equal("optionsTab", tab);
                Assert.Equal(1, dlg.m_ret);

                dlg = Open(new CysatorBarSatExportDlg(), d => Press(d, "btn_Cancel"));
                Assert.Equal(0, dlg.m_ret);
            }
            finally
            {
                Main.cfgSet("*SAT_EXPORT*", null);
            }
        }

        //! An imported LOGI project (LOGI_OFFER) with one position that can be inserted.
        private static void Offer(string tag)
        {
            // Builds a record px holding XML, BLOB and BOUNDS, where BOUNDS is two points from
            // (0,0,0) to (1,1,0). Then builds a LOGI_OFFER object whose ELEVATION 1 points at px
            // through XREC and is named Pos 1.
            Ename px = null;
            Main.dictXRec(ref px, new[] { "TEST_LOGI_PX", "*U" }, true);
            DtaFilePointer fp = DtaFilePointer.open(DtaType.OBJECT, DtaFilePointer.kReadWrite, px, null);
            fp.set("XML", "<x/>");
            fp.set("BLOB", "b");
            VertexArray bounds = new VertexArray();
            bounds.append(new Point3d(0, 0, 0));
            bounds.append(new Point3d(1, 1, 0));
            fp.set("BOUNDS", bounds);
            DtaFilePointer.close(ref fp);

            Ename offer = Main.dictObj(new[] { "LOGI_OFFER", tag });
            fp = DtaFilePointer.open(DtaType.OBJECT, DtaFilePointer.kReadWrite, offer, null);
            fp.set(new object[] { "ELEVATION", 1, "XREC" }, px);
            fp.set(new object[] { "ELEVATION", 1, "NAME" }, "Pos 1");
            DtaFilePointer.close(ref fp);
        }

        [Fact]
        public void LogiObjImportStoresTheArrangementAndAnswersOkOrCancel()
        {
            Main.cfgSet("*LOGI_ELEM_IMPORT*", null);
            // The random tag gives this run an offer of its own under LOGI_OFFER.
            Offer("T" + Guid.NewGuid().ToString("N").Substring(0, 6));
            try
            {
                CysatorLogiObjImportDlg dlg = Open(new CysatorLogiObjImportDlg(IntPtr.Zero), d => {
                    Ctrl<RadioButton>(d, "radio_hor").PerformClick();
                    Press(d, "btn_OK");
                });
                string arrange = "";
                // cfgGet returns true only when ARRANGE was written, so this checks that OK stored
                // it and not just that the value matches.
                Assert.True(Main.cfgGet(new object[] { "*LOGI_ELEM_IMPORT*", "ARRANGE" }, ref arrange));
                Assert.Equal("HOR", arrange);
                Assert.Equal(1, dlg.m_ret);

                dlg = Open(new CysatorLogiObjImportDlg(IntPtr.Zero), d => Press(d, "btn_Cancel"));
                Assert.Equal(0, dlg.m_ret);
            }
            finally
            {
                Main.cfgSet("*LOGI_ELEM_IMPORT*", null);
            }
        }
    }
}
