using System;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
    /// <summary>
    /// The join editor the facade dialog opens on the join data it copied into the JOIN guide
    /// object (frontToJoin); the caller copies the data back only when it answers true.
    /// </summary>
    public class CysatorC3dJoinDlg : CplForm
    {
        public CysatorC3dJoinDlg()
        {
            panel4.Location = new System.Drawing.Point(12, 12);
            ClientSize = new System.Drawing.Size(255, 48);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CysatorC3dJoinDlg";
            m_isInitialized = true;
        }

        public override void DlgInit()
        {
            setFormText("CYSATOR_C3D_001", "Verbinder");
        }

        /// <summary>
        /// Opens the editor; true when the user closed it with OK.
        /// </summary>
        public static bool joinMenu()
        {
            using (CysatorC3dJoinDlg dlg = new CysatorC3dJoinDlg())
            {
                dlg.ShowDialog();
                return dlg.m_ret == 1;
            }
        }
    }
}
