using System;
using System.Windows.Forms;
using Cpl_Net;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
    /// <summary>
    /// The cross-section properties of a bar ("Schnitt..." where a library bar is applied or its
    /// section inserted): whether the inserted section is hatched, under *CYSATOR_BAR* CS HATCH.
    /// </summary>
    public class CysatorBarCsPropDlg : CplForm
    {
        private System.ComponentModel.IContainer components = null;
        private CheckBox hatchChk;

        public CysatorBarCsPropDlg()
        {
            InitializeComponent();
            m_isInitialized = true;
        }

        /// <summary>
        /// Shows the dialog; true where the user changed the properties (OK), so that the caller
        /// reloads its display.
        /// </summary>
        public static bool cysator_bar_cs_prop()
        {
            CysatorBarCsPropDlg dlg = new CysatorBarCsPropDlg();
            dlg.ShowDialog();
            return dlg.m_ret == 1;
        }

        public override void DlgInit()
        {
            setFormText("CYSATOR_DCL_ST3D_422", "Schnitt");
            m_helpTopic = "cysator_bar_cs_prop";
            Main.cfgGet("CURVER", ref m_curVer);
            m_bez = "BAR_CS_PROP";

            RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name, "DLG_001", "Ok"));
            RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));
            upd("RSC", Controls);

            bool hatch = false;
            Main.cfgGet(new object[] { "*CYSATOR_BAR*", "CS", "HATCH" }, ref hatch);
            hatchChk.Checked = hatch;
        }

        /// <summary>
        /// OK (after the base has set m_ret): the properties to the settings.
        /// </summary>
        private void csPropOk_Click(object sender, EventArgs e)
        {
            Main.cfgSet(new object[] { "*CYSATOR_BAR*", "CS", "HATCH" }, hatchChk.Checked ? (object)1 : null);
        }

        private void InitializeComponent()
        {
            this.hatchChk = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            //
            // hatchChk
            //
            this.hatchChk.AutoSize = true;
            this.hatchChk.Location = new System.Drawing.Point(12, 12);
            this.hatchChk.Name = "hatchChk";
            this.hatchChk.Text = "Schraffur";
            this.hatchChk.TabIndex = 0;
            //
            // panel4
            //
            this.btn_OK.Click += new System.EventHandler(this.csPropOk_Click);
            this.panel4.Location = new System.Drawing.Point(12, 44);
            //
            // CysatorBarCsPropDlg
            //
            this.ClientSize = new System.Drawing.Size(255, 80);
            this.Controls.Add(this.hatchChk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CysatorBarCsPropDlg";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
