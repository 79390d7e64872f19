/*
 * Drives five library dialogs after putting their input into the settings (Main.cfgSet), the
 * drawing (DtaFilePointer on fixed handles) or the run's picks (CplDrawing.Picks, CPL_PICK). The
 * assertions afterwards read the same places back, so each test checks what the dialog wrote
 * rather than its controls. Dialogs created with new go through Dialogs.Open, while the material
 * format's static entry opens its own dialog and is reached through Entry and the Application.Idle
 * event. Each test clears the keys and inputs it set in a finally block, so a failing test leaves
 * nothing behind for the next one.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.XPath;
using Cpl_Net;
using SolriNia.Basics;
using SolriNia.Controls;
using SolriNia.Dialoge;
using Xunit;
using static Cysator.Tests.Dialogs;

namespace Cysator.Tests
{
    /// <summary>
    /// The library's material-format, screw-connection, printout, wall-shell and norm-choice
    /// dialogs as their callers open them (new or the static entry, ShowDialog, m_ret): one
    /// control changed on the open dialog, then OK or Cancel. The controls are worked from Shown.
    /// </summary>
    public class MatFormatScordLogiPoShellNormDiaTests
    {
        //! The static entry opens its own dialog: it is worked from the first idle once shown.
        private static bool Entry(Func<bool> entry, Action<CysatorMatFormatDlg> onShown)
        {
            // Idle fires repeatedly while the modal dialog's message loop runs; the Tag mark makes
            // onShown run only on the first idle after a visible dialog is found, not on every
            // later idle.
            EventHandler idle = (s, e) => {
                CysatorMatFormatDlg d = Application.OpenForms.OfType<CysatorMatFormatDlg>().FirstOrDefault(f => f.Visible);
                if (d == null || d.Tag != null)
                    return;
                d.Tag = "seen";
                onShown(d);
            };
            Application.Idle += idle;
            try
            {
                // The entry's own result is returned, so a test can assert what OK and Cancel
                // give.
                return entry();
            }
            finally
            {
                // The handler is removed even if the entry throws, so it cannot act on dialogs of
                // later tests.
                Application.Idle -= idle;
            }
        }

        [Fact]
        public void MatFormatStoresEveryEditOfTheMaterialOnOkAndNoneOnCancel()
        {
            Main.cfgSet("*MAT*", null);
            Main.cfgSet(new object[] { "*MAT_SYS*", "STACK" }, new string[] { "MAT\\STEEL" });
            Main.cfgSet(new object[] { "*MAT*", "STEEL", "FORM" }, (int)PropMode.Correct);
            Main.cfgSet(new object[] { "*MAT*", "STEEL", "DEC" }, 2);
            Main.cfgSet(new object[] { "*MAT*", "STEEL", "DIMAZIN" }, 0);
            try
            {
                // Two edits: the precision, then the angular zero suppression.
                Assert.True(Entry(CysatorMatFormatDlg.cysator_mat_format, d => {
                    // Index 4 matches the DEC value of 4 expected below.
                    Ctrl<ComboBox>(d, "dec_cb").SelectedIndex = 4;
                    Ctrl<CheckBox>(d, "dimazin_v_chk").Checked = true;
                    Press(d, "btn_OK");
                }));
                int dec = 0, dimazin = 0;
                Main.cfgGet(new object[] { "*MAT*", "STEEL", "DEC" }, ref dec);
                Main.cfgGet(new object[] { "*MAT*", "STEEL", "DIMAZIN" }, ref dimazin);
                Assert.Equal(4, dec);
                Assert.Equal(1, dimazin);
                // Kept in the store file, as the next run reads it.
                XDocument store = XDocument.Load(Environment.GetEnvironmentVariable("CPL_CFG_FILE"));
                Assert.Equal("4", store.XPathSelectElement("/store/cfg/e[@k='*MAT*']/e[@k='STEEL']/e[@k='DEC']")?.Value);

                // DEC is changed before Cancel, so DEC still being 4 shows Cancel dropped that
                // edit.
                Assert.False(Entry(CysatorMatFormatDlg.cysator_mat_format, d => {
                    Ctrl<ComboBox>(d, "dec_cb").SelectedIndex = 1;
                    Press(d, "btn_Cancel");
                }));
                Main.cfgGet(new object[] { "*MAT*", "STEEL", "DEC" }, ref dec);
                Assert.Equal(4, dec);
            }
            finally
            {
                Main.cfgSet("*MAT*", null);
                Main.cfgSet("*MAT_SYS*", null);
            }
        }

        [Fact]
        public void ScordViewIsStoredOnTheConnectionAndCancelGivesZero()
        {
            // A screw connection in the drawing whose base part is a norm part; the dialog edits
            // it (every look-up of the edited object answers with it).
            Main.cfgSet("*SCORD*", null);
            Ename scord = new Ename();
            // The same value serves as the handle of the connection record and of every queued
            // pick, so each pick resolves to this connection.
            scord.Low = scord.High = 0x7301;
            DtaFilePointer dta = DtaFilePointer.open(DtaType.kScord_Lobj, DtaFilePointer.kReadWrite, scord, null);
            dta.set(new object[] { "BT", 0, "BT", "TYPE" }, "DIN");
            // The pointer is closed before the dialog opens, so the dialog finds the record
            // already written.
            DtaFilePointer.close(ref dta);
            CplDrawing.Picks.Clear();
            // Each object pick takes one entry from the queue, so twenty copies cover every
            // look-up the dialog makes.
            for (int i = 0; i < 20; i++)
                CplDrawing.Picks.Enqueue(new long[] { 0x7301, 0x7301 });
            try
            {
                CysatorScordDlg dlg = Open(new CysatorScordDlg(), d => {
                    Ctrl<RadioButton>(d, "btn_view3").PerformClick();
                    Press(d, "btn_OK");
                });
                int view = 0;
                string mode = "";
                Main.cfgGet(new object[] { "*SCORD*", "VIEW" }, ref view);
                Main.cfgGet(new object[] { "*SCORD*", "MODE" }, ref mode);
                dta = DtaFilePointer.open(DtaType.kScord_Lobj, DtaFilePointer.kReadWrite, scord, null);
                int partView = 0;
                // The view is expected both in *SCORD* and on the base part BT 0 of the
                // connection.
                dta.get(new object[] { "BT", 0, "BT", "VIEW" }, ref partView);
                DtaFilePointer.close(ref dta);
                Assert.Equal(3, view);
                Assert.Equal(3, partView);
                Assert.Equal("BGR", mode);
                Assert.Equal(1, dlg.m_ret);

                dlg = Open(new CysatorScordDlg(), d => Press(d, "btn_Cancel"));
                Assert.Equal(0, dlg.m_ret);
            }
            finally
            {
                CplDrawing.Picks.Clear();
                Main.cfgSet("*SCORD*", null);
            }
        }

        [Fact]
        public void LogiPoListModeIsStoredAndCloseGivesZero()
        {
            Main.cfgSet("*LOGI_PRINTOUT*", null);
            try
            {
                // The printout has no OK: the user closes it ("Schließen", the cancel button),
                // which puts the settings back; its own handler then sets MODE for the next opening.
                string during = "", list = "", mode = "";
                CysatorLogiPoDlg dlg = Open(new CysatorLogiPoDlg(), d => {
                    Assert.False(Ctrl<Button>(d, "btn_OK").Visible);
                    Assert.True(Ctrl<TabControl>(d, "TabCtrl").Visible);
                    Ctrl<RadioButton>(d, "positions_radio").PerformClick();
                    // LIST is read while the dialog is still open, to catch the value before
                    // Cancel restores the settings.
                    Main.cfgGet(new object[] { "*LOGI_PRINTOUT*", "LIST" }, ref during);
                    Press(d, "btn_Cancel");
                });
                Main.cfgGet(new object[] { "*LOGI_PRINTOUT*", "LIST" }, ref list);
                Main.cfgGet(new object[] { "*LOGI_PRINTOUT*", "MODE" }, ref mode);
                Assert.Equal("CPOS", during);
                // "" is the starting value of list, so this passes when Cancel leaves LIST absent
                // or empty.
                Assert.Equal("", list);
                Assert.Equal("ELEM", mode);
                Assert.Equal(0, dlg.m_ret);
            }
            finally
            {
                Main.cfgSet("*LOGI_PRINTOUT*", null);
            }
        }

        [Fact]
        public void LogiPoOutputCanRunForAJobWithObjects()
        {
            // The active job, a build object with one element; the printout opens on its output tab.
            Ename job = Main.dictObj(new[] { "CPL_OBJ", "BUILD:B" + Guid.NewGuid().ToString("N").Substring(0, 6) });
            DtaFilePointer fp = DtaFilePointer.open(DtaType.kObject, DtaFilePointer.kReadWrite, job, null);
            // The element handle is only listed on the job; no record is written for it.
            fp.set("EL", new[] { new Ename { Low = 0x7501, High = 0x7501 } });
            DtaFilePointer.close(ref fp);
            Main.cfgSet(new object[] { "*BUILD*", "ACT" }, 1);
            // ACT 1 and OBJ pointing at the new build object make it the active job the printout
            // works on.
            Main.cfgSet(new object[] { "*BUILD*", "OBJ" }, job);
            Main.cfgSet(new object[] { "*LOGI_PRINTOUT*", "MODE" }, "OUTPUT");
            // The printout program's folder is set, so the dialog does not ask for it.
            Main.cfgSet("CYSATOR_LOGI_DLL", typeof(CysatorLogiPoDlg).Assembly.Location);
            try
            {
                bool run = false;
                Open(new CysatorLogiPoDlg(), d => {
                    // Enabled is captured while the dialog is open and checked only after it
                    // closes.
                    run = Ctrl<Button>(d, "doit_btn").Enabled;
                    Press(d, "btn_Cancel");
                });
                Assert.True(run);
            }
            finally
            {
                Main.cfgSet("*BUILD*", null);
                Main.cfgSet("*LOGI_PRINTOUT*", null);
                Main.cfgSet("CYSATOR_LOGI_DLL", null);
            }
        }

        [Fact]
        public void ShellThicknessIsWrittenToTheWallPickedFromTheRunsInput()
        {
            // One pick in the run's input: the dialog's every later look-up answers the same wall.
            Ename wall = new Ename();
            wall.Low = wall.High = 0x7401;
            DtaFilePointer drw = DtaFilePointer.open(DtaType.kEntity, DtaFilePointer.kReadWrite, wall, null);
            drw.set(new object[] { "GEN", "THICK" }, 175.0);
            DtaFilePointer.close(ref drw);
            // The pick is passed as "low,high" of the wall handle.
            Environment.SetEnvironmentVariable("CPL_PICK", wall.Low + "," + wall.High);
            try
            {
                Open(new CysatorShellDlg(), d => {
                    cplTextBox thick = Ctrl<cplTextBox>(d, "tb_thick");
                    thick.Text = "240";
                    // Modified is set after Text, because assigning Text from code leaves a text
                    // box marked as unmodified.
                    thick.Modified = true;
                    // ValidateChildren raises the validation events of the controls, as leaving
                    // the box would, so the typed value is taken in at this point.
                    d.ValidateChildren();
                    // an emptied box keeps the thickness
                    thick.Text = "";
                    thick.Modified = true;
                    d.ValidateChildren();
                    Press(d, "btn_OK");
                });
                double t = 0;
                drw = DtaFilePointer.open(DtaType.kEntity, DtaFilePointer.kRead, wall, null);
                drw.get(new object[] { "GEN", "THICK" }, ref t);
                DtaFilePointer.close(ref drw);
                // The thickness from the first edit is still there after the box was emptied, as
                // the inline comment requires.
                Assert.Equal(240.0, t);
            }
            finally
            {
                // The variable is cleared so later tests do not pick this wall up.
                Environment.SetEnvironmentVariable("CPL_PICK", null);
                Main.cfgSet("*SHELL_EDIT*", null);
            }
        }

        [Fact]
        public void NormDiaGivesTheClickedStackOnOkAndZeroOnCancel()
        {
            Main.cfgSet("*NORM_TREE*", null);
            Main.cfgSet("*NM*", null);
            Main.cfgSet(new object[] { "*NORM_TREE*", "DIN", "", "LABEL" }, "DIN parts");
            Main.cfgSet(new object[] { "*NORM_TREE*", "ISO", "", "LABEL" }, "ISO parts");
            // An entry with neither LABEL nor SHORT before the clicked one.
            Main.cfgSet(new object[] { "*NORM_TREE*", "X", "", "TYPE" }, "NORM");
            // The NM stack starts on DIN, the first entry, so selecting the last entry is a real
            // change.
            Main.cfgSet(new object[] { "*NM*", "STACK" }, new string[] { "DIN" });
            // The order of these stacks is the order expected in the list view, which puts ISO
            // last.
            string[][] stacks = { new[] { "DIN" }, new[] { "X" }, new[] { "ISO" } };
            try
            {
                CysatorNormDiaDlg dlg = Open(new CysatorNormDiaDlg { _stackLst = stacks, _title = "Norm" }, d => {
                    ListView lv = Ctrl<ListView>(d, "txtLv");
                    lv.Items[lv.Items.Count - 1].Selected = true;
                    // ListView has no public way to raise a click, so the protected OnClick is
                    // invoked by reflection to run the dialog's click handlers.
                    typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lv, new object[] { EventArgs.Empty });
                    Press(d, "btn_OK");
                });
                // _curStack is expected to hold the stack of the clicked item, the one for ISO.
                Assert.Equal(new[] { "ISO" }, dlg._curStack);
                Assert.Equal(1, dlg.m_ret);

                dlg = Open(new CysatorNormDiaDlg { _stackLst = stacks, _title = "Norm" }, d => Press(d, "btn_Cancel"));
                Assert.Equal(0, dlg.m_ret);
            }
            finally
            {
                Main.cfgSet("*NORM_TREE*", null);
                Main.cfgSet("*NM*", null);
            }
        }
    }
}
