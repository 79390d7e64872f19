using System;
using System.Windows.Forms;
using Cpl_Net;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
    /// <summary>
    /// Choice of the seal between two panel layers among the seals the settings list under
    /// *PANEL_SEAL* (by name: LABEL, NBR, SZR = spaces it spans, GE1, GD1, SZR2, ASSOC = the
    /// single seal that replaces a two-space one). The choice goes in and out through
    /// *PANEL_EDIT* SEAL.
    /// </summary>
    public class CysatorPanelSealSelectDlg : CplForm
    {
        private System.ComponentModel.IContainer components = null;
        private ListBox seal_lb;

        private object[] m_keys = new object[0];
        private DataItem m_seals;

        public CysatorPanelSealSelectDlg()
        {
            InitializeComponent();
            m_isInitialized = true;
        }

        /// <summary>
        /// The seals that span at most max_szr spaces (a seal without SZR spans one), with their
        /// labels in country; null where the settings list none.
        /// </summary>
        public static DataItem cysator_panel_seal_lst(int max_szr, string country)
        {
            DataItem all = Main.cfgGet("*PANEL_SEAL*");
            if (all == null)
                return null;

            object[] kl = new object[0];
            all.getKeyList(ref kl);

            DataItem res = new DataItem();
            foreach (object k in kl)
            {
                DataItem seal = all.get(k);
                if (seal == null)
                    continue;
                int szr = 1;
                seal.get("SZR", ref szr);
                if (szr > max_szr)
                    continue;
                string label = "";
                if (seal.get("LABEL", ref label) && label.Length > 0)
                    seal.set("LABEL", Main.getMsg(label, label, country));
                res.set(k, seal);
            }
            return res;
        }

        /// <summary>
        /// Shows the dialog on the seal named in *PANEL_EDIT* SEAL NAME; true on OK, the chosen
        /// seal's name and values then in *PANEL_EDIT* SEAL.
        /// </summary>
        public static bool cysator_panel_seal_select()
        {
            CysatorPanelSealSelectDlg dlg = new CysatorPanelSealSelectDlg();
            dlg.ShowDialog();
            return dlg.m_ret == 1;
        }

        public override void DlgInit()
        {
            setFormText("CYSATOR_DCL_ST3D_330", "Dichtung");
            m_helpTopic = "cysator_panel_seal_select";
            Main.cfgGet("CURVER", ref m_curVer);
            m_bez = "PANEL_SEAL_SELECT";

            RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name, "DLG_001", "Ok"));
            RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));
            upd("RSC", Controls);

            m_seals = cysator_panel_seal_lst(2, "-1");
            m_keys = new object[0];
            if (m_seals != null)
                m_seals.getKeyList(ref m_keys);

            string name = "";
            Main.cfgGet(new object[] { "*PANEL_EDIT*", "SEAL", "NAME" }, ref name);

            seal_lb.Items.Clear();
            foreach (object k in m_keys)
            {
                string label = "";
                m_seals.get(new object[] { k, "LABEL" }, ref label);
                seal_lb.Items.Add(label.Length > 0 ? label : Convert.ToString(k));
            }
            seal_lb.SelectedIndex = Array.IndexOf(m_keys, name);
        }

        /// <summary>
        /// OK (after the base has set m_ret): the chosen seal to the settings.
        /// </summary>
        private void sealOk_Click(object sender, EventArgs e)
        {
            if (seal_lb.SelectedIndex == -1)
                return;
            object k = m_keys[seal_lb.SelectedIndex];
            DataItem seal = m_seals.get(k);
            Main.cfgSet(new object[] { "*PANEL_EDIT*", "SEAL", "NAME" }, Convert.ToString(k));
            foreach (string v in new[] { "NBR", "SZR", "GE1", "GD1", "SZR2" })
                Main.cfgSet(new object[] { "*PANEL_EDIT*", "SEAL", v }, seal.get(v));
        }

        private void InitializeComponent()
        {
            this.seal_lb = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            //
            // seal_lb
            //
            this.seal_lb.Location = new System.Drawing.Point(12, 12);
            this.seal_lb.Name = "seal_lb";
            this.seal_lb.Size = new System.Drawing.Size(231, 160);
            this.seal_lb.TabIndex = 0;
            //
            // panel4
            //
            this.btn_OK.Click += new System.EventHandler(this.sealOk_Click);
            this.panel4.Location = new System.Drawing.Point(12, 182);
            //
            // CysatorPanelSealSelectDlg
            //
            this.ClientSize = new System.Drawing.Size(255, 218);
            this.Controls.Add(this.seal_lb);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CysatorPanelSealSelectDlg";
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
