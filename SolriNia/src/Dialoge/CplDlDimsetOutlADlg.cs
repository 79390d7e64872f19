/*
 * Shows the drawing's current dimension style, effective text height and dimension layer. It lets
 * the user change only whether dimensions are annotative. The static opener sets the edit mode and
 * help topic before the dialog is shown. DlgInit reads the drawing's variables into the labels,
 * and the OK handler writes dimanno back only in edit mode.
 */
using System;
using System.Windows.Forms;
using SolriNia.Basics;
using Cpl_Net;

namespace SolriNia.Dialoge
{
    /// <summary>
    /// The dimension settings of an outline (the grid frame's dimension mode): it shows the
    /// drawing's dimension style, text height and dimension layer, and sets whether the
    /// dimensions are annotative (DIMANNO). OK stores the choice; Cancel leaves the drawing as it
    /// was.
    /// </summary>
    public class CplDlDimsetOutlADlg : CplForm
    {
        private Label lblDimstyle;
        private Label lbl_dimstyle;
        private Label lblHeff;
        private Label lbl_heff;
        private Label lblLayer;
        private Label lbl_layer;
        private CheckBox chk_anno;
        private bool m_edit;
        private string m_appl;

        public CplDlDimsetOutlADlg()
        {
            InitializeComponent();
            m_isInitialized = true;
        }

        /// <summary>
        /// Opens the dialog for the application appl with the help topic of its caller; with edit
        /// false the settings are only shown. True when the user confirmed with OK.
        /// </summary>
        public static bool cpl_dl_dimset_outl_a(bool edit, string appl, string helpTopic)
        {
            using (CplDlDimsetOutlADlg dlg = new CplDlDimsetOutlADlg())
            {
                // These fields are assigned before ShowDialog so that they are already set when
                // DlgInit reads m_edit.
                dlg.m_edit = edit;
                dlg.m_appl = appl;
                dlg.m_helpTopic = helpTopic;
                dlg.ShowDialog();
                // The result depends only on m_ret being 1; the OK handler here does not set it.
                return dlg.m_ret == 1;
            }
        }

        public override void DlgInit()
        {
            setFormText("", "Bemaßung");
            m_bez = "DIMSET_OUTL_A";
            RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name, "DLG_001", "OK"));
            RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));
            RSC_MAP.Add(new CtrlResourceItem(btn_Help.Name, "DLG_003", "Hilfe"));
            upd("RSC", Controls);

            // dimanno is taken as an int, and only the value 1 counts as annotative.
            bool anno = (int)Main.acadGetVar("dimanno") == 1;
            lbl_dimstyle.Text = (string)Main.acadGetVar("dimstyle");
            lbl_heff.Text = Main.dim_htxt().ToString("0.0");
            // The layer shown depends on the annotative state, so it shows the current dimanno
            // setting, not the check box.
            lbl_layer.Text = Main.dimLayer(false, anno);
            chk_anno.Checked = anno;
            // With edit false the check box is shown but cannot be changed.
            chk_anno.Enabled = m_edit;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Only the OK click writes the variable, and only in edit mode, so Cancel leaves
            // dimanno as it was.
            if (m_edit)
                Main.acadSetVar("dimanno", chk_anno.Checked ? 1 : 0);
        }

        private void InitializeComponent()
        {
            lblDimstyle = new Label();
            lbl_dimstyle = new Label();
            lblHeff = new Label();
            lbl_heff = new Label();
            lblLayer = new Label();
            lbl_layer = new Label();
            chk_anno = new CheckBox();
            panel4.SuspendLayout();
            SuspendLayout();
            lblDimstyle.Location = new System.Drawing.Point(10, 12);
            lblDimstyle.Size = new System.Drawing.Size(110, 18);
            lblDimstyle.Text = "Bemaßungsstil";
            lbl_dimstyle.Name = "lbl_dimstyle";
            lbl_dimstyle.Location = new System.Drawing.Point(120, 12);
            lbl_dimstyle.Size = new System.Drawing.Size(150, 18);
            lblHeff.Location = new System.Drawing.Point(10, 36);
            lblHeff.Size = new System.Drawing.Size(110, 18);
            lblHeff.Text = "Texthöhe";
            lbl_heff.Name = "lbl_heff";
            lbl_heff.Location = new System.Drawing.Point(120, 36);
            lbl_heff.Size = new System.Drawing.Size(150, 18);
            lblLayer.Location = new System.Drawing.Point(10, 60);
            lblLayer.Size = new System.Drawing.Size(110, 18);
            lblLayer.Text = "Layer";
            lbl_layer.Name = "lbl_layer";
            lbl_layer.Location = new System.Drawing.Point(120, 60);
            lbl_layer.Size = new System.Drawing.Size(150, 18);
            chk_anno.Name = "chk_anno";
            chk_anno.Location = new System.Drawing.Point(10, 86);
            chk_anno.Size = new System.Drawing.Size(260, 20);
            chk_anno.TabIndex = 1;
            chk_anno.Text = "Beschriftungsmaßstab (annotativ)";
            panel4.Location = new System.Drawing.Point(45, 118);
            panel4.TabIndex = 2;
            btn_OK.Click += new EventHandler(btn_OK_Click);
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(284, 150);
            Controls.Add(lblDimstyle);
            Controls.Add(lbl_dimstyle);
            Controls.Add(lblHeff);
            Controls.Add(lbl_heff);
            Controls.Add(lblLayer);
            Controls.Add(lbl_layer);
            Controls.Add(chk_anno);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CplDlDimsetOutlADlg";
            Text = "Bemaßung";
            panel4.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
