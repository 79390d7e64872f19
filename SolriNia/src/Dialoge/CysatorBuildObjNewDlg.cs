using System;
using System.Drawing;
using System.Windows.Forms;
using Cpl_Net;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
    /// <summary>
    /// Adds a project: the user names it, OK generates the build object (TYPE PROJECT, NAME)
    /// through the core's build generator.
    /// </summary>
    public class CysatorBuildObjNewDlg : CplForm
    {
        private Label name_lbl;
        private TextBox name_tb;

        public CysatorBuildObjNewDlg()
        {
            SuspendLayout();
            name_lbl = new Label { Name = "name_lbl", Text = "Name", Location = new Point(12, 15), Size = new Size(60, 20) };
            name_tb = new TextBox { Name = "name_tb", Location = new Point(80, 12), Size = new Size(200, 20) };
            name_tb.TextChanged += (s, e) => btn_OK.Enabled = name_tb.Text.Trim().Length > 0;
            panel4.Location = new Point(50, 45);
            Controls.Add(name_lbl);
            Controls.Add(name_tb);
            ClientSize = new Size(292, 80);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "CysatorBuildObjNewDlg";
            ResumeLayout(false);
            m_isInitialized = true;
        }

        public override void DlgInit()
        {
            setFormText("CYSATOR_BUILD_002", "Hinzufügen");
            btn_OK.Enabled = false;
        }

        /// <summary>Asks for a new project and generates it; true where one was made.</summary>
        public static bool cysator_build_obj_new()
        {
            CysatorBuildObjNewDlg dlg = new CysatorBuildObjNewDlg();
            dlg.ShowDialog();
            if (dlg.m_ret != 1)
                return false;
            DataItem gen = new DataItem();
            gen.set("TYPE", "PROJECT");
            gen.set("NAME", dlg.name_tb.Text.Trim());
            return Main.objBuildGen(ref gen);
        }
    }
}
