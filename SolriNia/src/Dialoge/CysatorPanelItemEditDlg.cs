using System;
using System.Windows.Forms;
using Cpl_Net;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
    /// <summary>
    /// Choice of a panel layer's item (edge, coating, fill, resin) among those the settings list
    /// under *CYSATOR_OBJ_PROP* *CYSATOR_PANEL* type. The choice goes in and out through
    /// *PANEL_EDIT* ITEM NAME.
    /// </summary>
    public class CysatorPanelItemEditDlg : CplForm
    {
        private System.ComponentModel.IContainer components = null;
        private ListBox item_lb;

        /// <summary>
        /// The item type whose entries are listed: EDGE, COAT, FILL, RESIN.
        /// </summary>
        public string m_type = "";

        private object[] m_keys = new object[0];

        public CysatorPanelItemEditDlg()
        {
            InitializeComponent();
            m_isInitialized = true;
        }

        /// <summary>
        /// Shows the dialog for the items of type; true on OK, the chosen item then in *PANEL_EDIT*
        /// ITEM NAME.
        /// </summary>
        public static bool cysator_panel_item_edit(string type)
        {
            CysatorPanelItemEditDlg dlg = new CysatorPanelItemEditDlg();
            dlg.m_type = type;
            dlg.ShowDialog();
            return dlg.m_ret == 1;
        }

        public override void DlgInit()
        {
            setFormText("CYSATOR_DCL_ST3D_312", "Eigenschaften");
            m_helpTopic = "cysator_panel_item_edit";
            Main.cfgGet("CURVER", ref m_curVer);
            m_bez = "PANEL_ITEM_EDIT";

            RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name, "DLG_001", "Ok"));
            RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));
            upd("RSC", Controls);

            DataItem items = Main.cfgGet(new object[] { "*CYSATOR_OBJ_PROP*", "*CYSATOR_PANEL*", m_type });
            m_keys = new object[0];
            if (items != null)
                items.getKeyList(ref m_keys);

            string name = "";
            Main.cfgGet(new object[] { "*PANEL_EDIT*", "ITEM", "NAME" }, ref name);

            item_lb.Items.Clear();
            foreach (object k in m_keys)
            {
                string label = "";
                items.get(new object[] { k, "LABEL" }, ref label);
                item_lb.Items.Add(label.Length > 0 ? Main.getMsg(label, label) : Convert.ToString(k));
            }
            item_lb.SelectedIndex = Array.IndexOf(m_keys, name);
        }

        /// <summary>
        /// OK (after the base has set m_ret): the chosen item to the settings.
        /// </summary>
        private void itemOk_Click(object sender, EventArgs e)
        {
            if (item_lb.SelectedIndex != -1)
                Main.cfgSet(new object[] { "*PANEL_EDIT*", "ITEM", "NAME" }, Convert.ToString(m_keys[item_lb.SelectedIndex]));
        }

        private void InitializeComponent()
        {
            this.item_lb = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            //
            // item_lb
            //
            this.item_lb.Location = new System.Drawing.Point(12, 12);
            this.item_lb.Name = "item_lb";
            this.item_lb.Size = new System.Drawing.Size(231, 160);
            this.item_lb.TabIndex = 0;
            //
            // panel4
            //
            this.btn_OK.Click += new System.EventHandler(this.itemOk_Click);
            this.panel4.Location = new System.Drawing.Point(12, 182);
            //
            // CysatorPanelItemEditDlg
            //
            this.ClientSize = new System.Drawing.Size(255, 218);
            this.Controls.Add(this.item_lb);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CysatorPanelItemEditDlg";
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
