/*
 * Lists the positions handed out in the project that the build object stored under *BUILD* OBJ
 * belongs to, in a fixed-size dialog. The constructor builds the list box and moves the OK panel
 * below it. DlgInit clears the list and then refills it through the core's project lookup. The
 * static entry point shows the dialog modally and reports how it closed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Cpl_Net;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
    /// <summary>The positions the current project (*BUILD* OBJ) has given out, as a list.</summary>
    public class CysatorBuildRenumberListDlg : CplForm
    {
        private ListBox pos_lb;

        public CysatorBuildRenumberListDlg()
        {
            SuspendLayout();
            pos_lb = new ListBox { Name = "pos_lb", Location = new Point(12, 12), Size = new Size(220, 240) };
            panel4.Location = new Point(12, 260);
            Controls.Add(pos_lb);
            ClientSize = new Size(244, 294);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "CysatorBuildRenumberListDlg";
            ResumeLayout(false);
            m_isInitialized = true;
        }

        public override void DlgInit()
        {
            setFormText("CYSATOR_DCL_ST3D_179", "Positionen");
            // Clearing first keeps a repeated initialisation from adding the positions a second
            // time.
            pos_lb.Items.Clear();
            Ename obj = null;
            // The list stays empty where *BUILD* OBJ is unset or null, or where no project is
            // found for the object.
            if (Main.cfgGet(new object[] { "*BUILD*", "OBJ" }, ref obj) && obj != null) {
                Ename prj = Main.buildObjProject(obj);
                if (prj != null)
                    pos_lb.Items.AddRange(Main.buildObjPositions(prj));
            }
        }

        /// <summary>Shows the project's positions; true where the user closed the list with OK.</summary>
        public static bool cysator_build_renumber_list()
        {
            CysatorBuildRenumberListDlg dlg = new CysatorBuildRenumberListDlg();
            dlg.ShowDialog();
            // Only m_ret 1 counts as OK; any other value gives false.
            return dlg.m_ret == 1;
        }
    }
}
