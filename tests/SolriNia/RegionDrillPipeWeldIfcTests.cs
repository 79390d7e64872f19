using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.XPath;
using Cpl_Net;
using SolriNia;
using SolriNia.Basics;
using SolriNia.Controls;
using SolriNia.Dialoge;
using Xunit;
using static Cysator.Tests.Dialogs;

namespace Cysator.Tests
{
    /// <summary>
    /// The dialogs of the plug-in's region, pipe, weld and IFC-export commands, opened as their
    /// callers open them (new, ShowDialog, m_ret), driven from Shown; the region dialog with the
    /// drill dialog it opens, and the pipe dialog's tree built from the settings.
    /// </summary>
    public class RegionDrillPipeWeldIfcTests
    {
        //! The attribute manager a dialog edits (its private field).
        private static AttributeMgr Atts(CplForm dlg, string field)
        {
            return (AttributeMgr)dlg.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dlg);
        }

        //! The settings the dialogs here read and write, cleared before and after each test.
        private static void Reset()
        {
            foreach (string k in new[] { "*ATE*", "*HZ_DRILL*", "*DRILL*", "CYSATOR_MENU", "*CYSATOR_PIPE*", "*RESTORE*", "*PIPE*", "*IFC_EXPORT*" })
                Main.cfgSet(k, null);
        }

        //! A region with one contour "1" from the drawing, on the advanced tab.
        private static void OneContour()
        {
            Reset();
            Main.cfgSet(new object[] { "*ATE*", "REGION", "MODE" }, "ADV");
            Main.cfgSet(new object[] { "*ATE*", "REGION", "BT" }, "1");
            Main.cfgSet(new object[] { "*ATE*", "REGION", "SOURCE" }, "DWG");
            Main.cfgSet(new object[] { "*ATE*", "REGION", "REG", "1", "ROT" }, 0.0);
        }

        [Fact]
        public void RegionTakesTheResultOfTheDrillDialogItOpens()
        {
            OneContour();
            string cons = null, drillCons = "";
            double width = 0;
            bool drillWasSub = false, region = false;
            EventHandler drill = (s, e) => {
                CysatorDrillDlg d = Application.OpenForms.OfType<CysatorDrillDlg>().FirstOrDefault(f => f.Visible);
                if (d == null || d.Tag != null)
                    return;
                d.Tag = "seen";
                drillWasSub = d.Owner is CysatorRegionDlg;
                Ctrl<RadioButton>(d, "radio_long").PerformClick();
                cplTextBox dia = Ctrl<cplTextBox>(d, "tb_hz_d");
                dia.Text = "20";
                dia.Modified = true;
                d.ValidateChildren();
                // the slot's width, then the box emptied: the width stays
                cplTextBox b = Ctrl<cplTextBox>(d, "tb_hz_b");
                foreach (string text in new[] { "30", "" })
                {
                    b.Text = text;
                    b.Modified = true;
                    d.ValidateChildren();
                }
                Main.cfgGet(new object[] { "*HZ_DRILL*", "B" }, ref width);
                Press(d, "btn_OK");
            };
            Application.Idle += drill;
            try
            {
                Open(new CysatorRegionDlg(), r => {
                    // The contour's source becomes a drilling: the region opens the drill dialog.
                    ComboBox source = Ctrl<ComboBox>(r, "sourceCb");
                    source.SelectedIndex = source.Items.Cast<object>().Select(o => o.ToString()).ToList().IndexOf("Bohrung");
                    Atts(r, "m_regionData").att_get("REG").get(new object[] { "1", "GEN", "CONS" }, ref cons);
                    Main.cfgGet(new object[] { "*HZ_DRILL*", "CONS" }, ref drillCons);
                    // The drilled contour is a region: OK is open.
                    region = Ctrl<Button>(r, "btn_OK").Enabled;
                    Press(r, "btn_Cancel");
                });
            }
            finally
            {
                Application.Idle -= drill;
            }
            // The region's Cancel takes back what the drill dialog's OK kept.
            string after = "";
            Main.cfgGet(new object[] { "*HZ_DRILL*", "CONS" }, ref after);
            Reset();

            Assert.True(drillWasSub);
            Assert.Equal("L", drillCons);
            Assert.Equal(30.0, width);
            Assert.Equal("L", cons);
            Assert.True(region);
            Assert.Equal("", after);
        }

        [Fact]
        public void RegionPolarAngleIsTakenInDegrees()
        {
            // The contour moved 10 along X; in polar mode the angle box is set to 90 degrees.
            OneContour();
            Main.cfgSet(new object[] { "CYSATOR_MENU", "POLAR" }, 1);
            Main.cfgSet(new object[] { "*ATE*", "REGION", "REG", "1", "MOV" }, new Point3d(10, 0, 0));
            Point3d move = null;
            Open(new CysatorRegionDlg(), r => {
                cplTextBox ang = Ctrl<cplTextBox>(r, "dyTb");
                ang.Text = "90";
                ang.Modified = true;
                r.ValidateChildren();
                Atts(r, "m_regionData").att_get("REG").get(new object[] { "1", "MOV" }, ref move);
                Press(r, "btn_Cancel");
            });
            Reset();
            Assert.Equal(0, move.x, 6);
            Assert.Equal(10, move.y, 6);
        }

        [Fact]
        public void RegionAreaOfAContourInSquareCentimetres()
        {
            // A 100 x 50 mm contour (the drawing in millimetres), on the properties tab: 50 cm2.
            OneContour();
            Main.cfgSet(new object[] { "*ATE*", "REGION", "MODE" }, "PROP");
            Main.cfgSet(new object[] { "*ATE*", "REGION", "REG", "1", "VL" }, Rect(100, 50));
            string area = null;
            Open(new CysatorRegionDlg(), r => {
                area = Ctrl<Label>(r, "areaLbl").Text;
                Press(r, "btn_Cancel");
            });
            Reset();
            Assert.Equal("50", area);
        }

        [Fact]
        public void RegionSavedOnTheAdminTabIsListedByTheRestoreDialog()
        {
            OneContour();
            Main.cfgSet(new object[] { "*ATE*", "REGION", "MODE" }, "ADMIN");
            Main.cfgSet(new object[] { "*ATE*", "REGION", "REG", "1", "VL" }, Rect(100, 100));
            // The region edited: a drawing object with a name, picked once.
            string name = "R" + Guid.NewGuid().ToString("N").Substring(0, 6);
            Ename region = null;
            Main.dictXRec(ref region, new[] { "TEST_REGION", "*U" }, true);
            DtaFilePointer fp = DtaFilePointer.open(DtaType.kObject, DtaFilePointer.kReadWrite, region, null);
            fp.set(new object[] { "", "NAME" }, name);
            DtaFilePointer.close(ref fp);
            CplDrawing.Picks.Clear();
            CplDrawing.Picks.Enqueue(new[] { region.Low, region.High });
            string listed = null;
            try
            {
                Open(new CysatorRegionDlg(), r => {
                    Press(r, "saveBtn");
                    Press(r, Ctrl<Button>(r, "btn_OK").Enabled ? "btn_OK" : "btn_Cancel");
                });
                Open(new CysatorObjRestoreDlg { useDialog = true, libtype = "REGION", subtype = "REGION" }, d => {
                    listed = Ctrl<CysatorObjectsTreeControl>(d, "bgrLb").SelectedNode?.Text;
                    Press(d, "btn_Cancel");
                });
            }
            finally
            {
                CplDrawing.Picks.Clear();
                Reset();
            }
            Assert.StartsWith(name, listed);
        }

        [Fact]
        public void RegionFillAndCentreAxesAreKeptAfterOk()
        {
            // A region of one square contour on the properties tab, so that OK is enabled.
            Reset();
            Main.cfgSet(new object[] { "*ATE*", "REGION", "MODE" }, "PROP");
            Main.cfgSet(new object[] { "*ATE*", "REGION", "BT" }, "1");
            Main.cfgSet(new object[] { "*ATE*", "REGION", "REG", "1", "VL" }, Rect(500, 500));

            CysatorRegionDlg ok = Open(new CysatorRegionDlg(), r => {
                Ctrl<RadioButton>(r, "fRadio").Checked = true;
                Ctrl<CheckBox>(r, "cenChk").Checked = true;
                Press(r, Ctrl<Button>(r, "btn_OK").Enabled ? "btn_OK" : "btn_Cancel");
            });
            string draw = XDocument.Load(Environment.GetEnvironmentVariable("CPL_CFG_FILE"))
                .XPathSelectElement("/store/cfg/e[@k='*ATE*']/e[@k='REGION']/e[@k='DRAW']")?.Value;
            bool filled = false, axes = false;
            Open(new CysatorRegionDlg(), r => {
                filled = Ctrl<RadioButton>(r, "fRadio").Checked;
                axes = Ctrl<CheckBox>(r, "cenChk").Checked;
                Press(r, "btn_Cancel");
            });
            Reset();

            Assert.Equal(1, ok.m_ret);
            Assert.Equal("F", draw);
            Assert.True(filled);
            Assert.True(axes);
        }

        [Fact]
        public void PipeLengthOptionAndOkThenCancel()
        {
            Reset();
            int fromLen = 0;
            CysatorPipeDlg ok = Open(new CysatorPipeDlg(), p => {
                Ctrl<CheckBox>(p, "loptChk").Checked = true;
                Atts(p, "_pipeData").att_get("FROMLEN", ref fromLen);
                Press(p, "btn_OK");
            });
            Assert.Equal(1, fromLen);
            Assert.Equal(1, ok.m_ret);
            Assert.Equal(0, Open(new CysatorPipeDlg { m_ret = 9 }, p => Press(p, "btn_Cancel")).m_ret);
        }

        [Fact]
        public void PipeTreeSelectsTheStoredNodeOnRestore()
        {
            Reset();
            // A catalogue whose first entry is a pipe (no node), then a category with a group.
            Main.cfgSet(new object[] { "*CYSATOR_PIPE*", "A", "", "TYPE" }, "PIPE");
            Main.cfgSet(new object[] { "*CYSATOR_PIPE*", "A", "", "LABEL" }, "Rohr");
            Main.cfgSet(new object[] { "*CYSATOR_PIPE*", "B", "", "TYPE" }, "CATEGORY");
            Main.cfgSet(new object[] { "*CYSATOR_PIPE*", "B", "", "LABEL" }, "Stahl");
            Main.cfgSet(new object[] { "*CYSATOR_PIPE*", "B", "C", "", "TYPE" }, "GROUP");
            Main.cfgSet(new object[] { "*CYSATOR_PIPE*", "B", "C", "", "LABEL" }, "DN 50");
            Main.cfgSet(new object[] { "*ATE*", "PIPE", "STACK" }, new[] { "*CYSATOR_PIPE*", "B", "C" });
            // The pipe data of the stored stack, as the dialog's defaults read it, before and
            // after the restore (which fetches the saved pipe into *PIPE*).
            Main.cfgSet(new object[] { "*PIPE*", "*CYSATOR_PIPE*", "B", "C", "", "TYPE" }, true);
            Cysator_Net.LspDlg.ObjSave("PIPE");

            string selected = null;
            Open(new CysatorPipeDlg(), p => {
                Ctrl<TabControl>(p, "TabCtrl").SelectedIndex = 1;
                Press(p, "restoreBtn");
                selected = Ctrl<CFGTreeControl>(p, "grpTv").SelectedNode?.FullPath;
                Press(p, "btn_Cancel");
            });
            Reset();

            Assert.Equal("Rohrleitung\\Stahl\\DN 50", selected);
        }

        [Fact]
        public void IfcExportKeepsTheChosenFileOnOkOnly()
        {
            Reset();
            CysatorIfcExportDlg ok = Open(new CysatorIfcExportDlg(), d => {
                Ctrl<TextBox>(d, "fileTb").Text = "/tmp/model.ifc";
                Press(d, "btn_OK");
            });
            CysatorIfcExportDlg cancel = Open(new CysatorIfcExportDlg(), d => {
                Ctrl<TextBox>(d, "fileTb").Text = "/tmp/other.ifc";
                Press(d, "btn_Cancel");
            });
            string file = "";
            Main.cfgGet(new object[] { "*IFC_EXPORT*", "FILE" }, ref file);
            Reset();

            Assert.Equal(1, ok.m_ret);
            Assert.Equal(0, cancel.m_ret);
            Assert.Equal("/tmp/model.ifc", file);
        }
    }
}
