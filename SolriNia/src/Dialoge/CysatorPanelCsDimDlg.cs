/*
 * Shows two check boxes bound to the PANEL_CS_DIM settings SN (dimension each layer) and D (total
 * thickness), and writes each toggle to the settings at once. DlgInit reads both values while
 * m_defaults_is_running is set, and the CheckedChanged handlers route through action, which checks
 * that flag.
 */
using System;
using System.Windows.Forms;
using Cpl_Net;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
    /// <summary>
    /// Dimension settings of the panel cross-section (PANEL_CS_DIM): dimension each layer (SN)
    /// and the total thickness (D). A change is written at once; Cancel puts the settings back
    /// (CplForm).
    /// </summary>
    public class CysatorPanelCsDimDlg : CplForm
    {
        private System.ComponentModel.IContainer components = null;
        private CheckBox sn_chk;
        private CheckBox d_chk;

        public CysatorPanelCsDimDlg()
        {
            InitializeComponent();
            m_isInitialized = true;
        }

        public override void DlgInit()
        {
            setFormText("CYSATOR_DCL_DRAW_079", "Bemaßung");
            m_helpTopic = "cysator_panel_cs_dim";
            Main.cfgGet("CURVER", ref m_curVer);
            m_bez = "PANEL_CS_DIM";

            RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name, "DLG_001", "Ok"));
            RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));
            RSC_MAP.Add(new CtrlResourceItem(sn_chk.Name, "CYSATOR_DCL_ST3D_078", "Schichten"));
            RSC_MAP.Add(new CtrlResourceItem(d_chk.Name, "CYSATOR_DCL_ST3D_086", "Gesamtdicke"));
            upd("RSC", Controls);

            // Setting Checked below raises CheckedChanged; with the flag set, action returns at
            // once, so loading the values does not write them straight back.
            m_defaults_is_running = true;
            bool sn = false;
            Main.cfgGet(new object[] { "PANEL_CS_DIM", "SN" }, ref sn);
            bool d = false;
            Main.cfgGet(new object[] { "PANEL_CS_DIM", "D" }, ref d);
            sn_chk.Checked = sn;
            d_chk.Checked = d;
            m_defaults_is_running = false;
        }

        private void action(string key)
        {
            if (m_defaults_is_running)
                return;
            // A ticked box is stored as 1 and a cleared one as null. Any key other than "sn" or
            // "d" writes nothing.
            if (key == "sn")
                Main.cfgSet(new object[] { "PANEL_CS_DIM", "SN" }, sn_chk.Checked ? (object)1 : null);
            else if (key == "d")
                Main.cfgSet(new object[] { "PANEL_CS_DIM", "D" }, d_chk.Checked ? (object)1 : null);
        }

        private void sn_chk_CheckedChanged(object sender, EventArgs e)
        {
            action("sn");
        }

        private void d_chk_CheckedChanged(object sender, EventArgs e)
        {
            action("d");
        }

        /// <summary>
        /// The CheckedChanged handlers are wired here, before DlgInit runs, so they also fire when
        /// DlgInit assigns Checked. That is why the guard flag is needed.
        /// </summary>
        private void InitializeComponent()
        {
            this.sn_chk = new System.Windows.Forms.CheckBox();
            this.d_chk = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            //
            // sn_chk
            //
            this.sn_chk.AutoSize = true;
            this.sn_chk.Location = new System.Drawing.Point(12, 12);
            this.sn_chk.Name = "sn_chk";
            this.sn_chk.TabIndex = 0;
            this.sn_chk.Text = "Schichten";
            this.sn_chk.CheckedChanged += new System.EventHandler(this.sn_chk_CheckedChanged);
            //
            // d_chk
            //
            this.d_chk.AutoSize = true;
            this.d_chk.Location = new System.Drawing.Point(12, 36);
            this.d_chk.Name = "d_chk";
            this.d_chk.TabIndex = 1;
            this.d_chk.Text = "Gesamtdicke";
            this.d_chk.CheckedChanged += new System.EventHandler(this.d_chk_CheckedChanged);
            //
            // panel4
            //
            this.panel4.Location = new System.Drawing.Point(12, 68);
            //
            // CysatorPanelCsDimDlg
            //
            this.ClientSize = new System.Drawing.Size(255, 104);
            this.Controls.Add(this.sn_chk);
            this.Controls.Add(this.d_chk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CysatorPanelCsDimDlg";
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
