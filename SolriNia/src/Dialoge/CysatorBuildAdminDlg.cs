/*
 * A text box holds the path of a drawing, typed or picked through the "..." browse button, and OK
 * stays disabled until that box has text. cysator_dwg_build_import shows the dialog modally and,
 * after OK, passes the path to Main.libDwgImport for the PROJECT objects.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Cpl_Net;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
    /// <summary>
    /// Imports the projects of another drawing: the user chooses the drawing, OK takes its
    /// build objects (PROJECT) into this one.
    /// </summary>
    public class CysatorBuildAdminDlg : CplForm
    {
        private TextBox dwg_tb;
        private Button dwg_btn;

        public CysatorBuildAdminDlg()
        {
            SuspendLayout();
            dwg_tb = new TextBox { Name = "dwg_tb", Location = new Point(12, 12), Size = new Size(240, 20) };
            dwg_btn = new Button { Name = "dwg_btn", Text = "...", Location = new Point(258, 11), Size = new Size(26, 22) };
            // A picked file replaces the text, which fires TextChanged below and so enables OK.
            dwg_btn.Click += (s, e) => {
                using (OpenFileDialog ofd = new OpenFileDialog { Filter = "*.dwg|*.dwg" })
                    if (ofd.ShowDialog(this) == DialogResult.OK)
                        dwg_tb.Text = ofd.FileName;
            };
            // Any non-empty text enables OK, even spaces; the path is not checked here.
            dwg_tb.TextChanged += (s, e) => btn_OK.Enabled = dwg_tb.Text.Length > 0;
            panel4.Location = new Point(53, 45);
            Controls.Add(dwg_tb);
            Controls.Add(dwg_btn);
            ClientSize = new Size(296, 80);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "CysatorBuildAdminDlg";
            ResumeLayout(false);
            m_isInitialized = true;
        }

        public override void DlgInit()
        {
            setFormText("CYSATOR_BUILD_005", "Import");
            // The box starts empty and no TextChanged fires for it, so OK must be disabled here.
            btn_OK.Enabled = false;
        }

        /// <summary>Imports the projects of a drawing the user chooses; true where any came in.</summary>
        public static bool cysator_dwg_build_import()
        {
            CysatorBuildAdminDlg dlg = new CysatorBuildAdminDlg();
            dlg.ShowDialog();
            // Any result but m_ret 1, as on Cancel, imports nothing.
            if (dlg.m_ret != 1)
                return false;
            // True only where the import reports more than zero objects.
            return Main.libDwgImport("PROJECT", dlg.dwg_tb.Text) > 0;
        }
    }
}
