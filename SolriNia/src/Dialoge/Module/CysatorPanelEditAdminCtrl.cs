/*
 * Shows and edits the LABEL and ORDER entries of the panel that Main.editObj reports, and saves
 * that panel through LspDlg.ObjSave. cysator_panel_edit_admin_defaults fills the two text boxes
 * from the object and enables them and the save button only when a panel is found. The boxes'
 * Validating handlers and the button click all go through cysator_panel_edit_admin_action, which
 * writes the trimmed text back. m_defaults_is_running is shared by both paths, and after each
 * action the dialog gets message 0x406 with the panel's current label line.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Cpl_Net;
using Cysator_Net;

namespace SolriNia.Dialoge.Module
{
    /// <summary>
    /// The ADMIN tab of the panel editor: the label and article number of the panel being
    /// edited, and saving the panel to the object library. A changed label is shown by the
    /// dialog (message 0x406).
    /// </summary>
    public class CysatorPanelEditAdminCtrl : Basics.CplDlgModul
    {
        private GroupBox gb1;
        private Label lbl1;
        private Label lbl2;
        private TextBox label_tb;
        private TextBox order_tb;
        private Button save_btn;

        /// <summary>
        /// While true, cysator_panel_edit_admin_action returns at once, so a validation raised
        /// while the defaults are loaded writes nothing back to the object.
        /// </summary>
        private bool m_defaults_is_running = false;

        private System.ComponentModel.IContainer components = null;

        public CysatorPanelEditAdminCtrl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads the control names, so InitializeComponent must have run first; the constructor
        /// does this. upd then applies the registered texts to the controls.
        /// </summary>
        public void CtrlInit()
        {
            RSC_MAP.Add(new CtrlResourceItem(gb1.Name, "CYSATOR_DCL_0000_108", "Eigenschaften"));
            RSC_MAP.Add(new CtrlResourceItem(lbl1.Name, "CYSATOR_DCL_0000_109", "Bezeichnung"));
            RSC_MAP.Add(new CtrlResourceItem(lbl2.Name, "CYSATOR_DCL_0000_110", "Artikel"));
            RSC_MAP.Add(new CtrlResourceItem(save_btn.Name, "CYSATOR_DCL_0000_104\\...", "Speichern"));

            upd("RSC", Controls);
        }

        /// <summary>
        /// Shows the label and article number of the panel being edited.
        /// </summary>
        public void cysator_panel_edit_admin_defaults()
        {
            m_defaults_is_running = true;

            Ename obj = new Ename();
            DtaFilePointer p = new DtaFilePointer();
            // With no panel under edit, both boxes are set to empty strings and all three controls
            // are disabled.
            bool is_obj = Main.editObj(ref obj, "PANEL");
            if (is_obj)
                p = DtaFilePointer.open(DtaType.ePointerOnEname, DtaFilePointer.kReadWrite, obj);

            string label = "";
            string order = "";
            if (is_obj)
            {
                p.get(new object[] { "", "LABEL" }, ref label);
                p.get(new object[] { "", "ORDER" }, ref order);
            }
            label_tb.Text = label;
            order_tb.Text = order;

            foreach (Control c in new Control[] { label_tb, order_tb, save_btn }) c.Enabled = is_obj;

            DtaFilePointer.close(ref p);
            m_defaults_is_running = false;
        }

        private void cysator_panel_edit_admin_action(string key)
        {
            if (m_defaults_is_running)
                return;

            Ename obj = new Ename();
            // Without a panel, nothing is written or saved and no message is sent.
            if (!Main.editObj(ref obj, "PANEL"))
                return;

            DtaFilePointer p = DtaFilePointer.open(DtaType.ePointerOnEname, DtaFilePointer.kReadWrite, obj);

            // For "save" neither branch runs, so the pointer is opened and closed without a write.
            if (key == "label")
            {
                // The trimmed text also replaces the box's text, so "  A1 " is shown and stored as
                // "A1".
                string label = label_tb.Text.Trim();
                label_tb.Text = label;
                p.set(new object[] { "", "LABEL" }, label);
            }
            else if (key == "order")
            {
                string order = order_tb.Text.Trim();
                order_tb.Text = order;
                p.set(new object[] { "", "ORDER" }, order);
            }

            DtaFilePointer.close(ref p);

            // The save runs only after the pointer above has been closed.
            if (key == "save")
                LspDlg.ObjSave("PANEL");

            // The dialog shows the panel's label line as it is now.
            SendMessage(getBaseHandle(this), 0x406, 0, Main.lobjLabel(obj, "-1"));
        }

        private void label_tb_Validating(object sender, CancelEventArgs e)
        {
            // Modified is true only after the user has edited the box, so leaving an unchanged box
            // writes nothing.
            if (((TextBox)sender).Modified) cysator_panel_edit_admin_action("label");
        }

        private void order_tb_Validating(object sender, CancelEventArgs e)
        {
            if (((TextBox)sender).Modified) cysator_panel_edit_admin_action("order");
        }

        private void save_btn_Click(object sender, EventArgs e)
        {
            cysator_panel_edit_admin_action("save");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.lbl1 = new System.Windows.Forms.Label();
            this.label_tb = new System.Windows.Forms.TextBox();
            this.lbl2 = new System.Windows.Forms.Label();
            this.order_tb = new System.Windows.Forms.TextBox();
            this.save_btn = new System.Windows.Forms.Button();
            this.gb1.SuspendLayout();
            this.SuspendLayout();
            //
            // gb1
            //
            this.gb1.Controls.Add(this.lbl1);
            this.gb1.Controls.Add(this.label_tb);
            this.gb1.Controls.Add(this.lbl2);
            this.gb1.Controls.Add(this.order_tb);
            this.gb1.Location = new System.Drawing.Point(3, 3);
            this.gb1.Name = "gb1";
            this.gb1.Size = new System.Drawing.Size(404, 80);
            this.gb1.TabIndex = 0;
            this.gb1.TabStop = false;
            this.gb1.Text = "Eigenschaften";
            //
            // lbl1
            //
            this.lbl1.AutoSize = true;
            this.lbl1.Location = new System.Drawing.Point(6, 23);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(70, 13);
            this.lbl1.TabIndex = 0;
            this.lbl1.Text = "Bezeichnung";
            //
            // label_tb
            //
            this.label_tb.Location = new System.Drawing.Point(110, 20);
            this.label_tb.Name = "label_tb";
            this.label_tb.Size = new System.Drawing.Size(288, 20);
            this.label_tb.TabIndex = 1;
            this.label_tb.Validating += new System.ComponentModel.CancelEventHandler(this.label_tb_Validating);
            //
            // lbl2
            //
            this.lbl2.AutoSize = true;
            this.lbl2.Location = new System.Drawing.Point(6, 51);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(39, 13);
            this.lbl2.TabIndex = 2;
            this.lbl2.Text = "Artikel";
            //
            // order_tb
            //
            this.order_tb.Location = new System.Drawing.Point(110, 48);
            this.order_tb.Name = "order_tb";
            this.order_tb.Size = new System.Drawing.Size(288, 20);
            this.order_tb.TabIndex = 3;
            this.order_tb.Validating += new System.ComponentModel.CancelEventHandler(this.order_tb_Validating);
            //
            // save_btn
            //
            this.save_btn.Location = new System.Drawing.Point(287, 89);
            this.save_btn.Name = "save_btn";
            this.save_btn.Size = new System.Drawing.Size(120, 23);
            this.save_btn.TabIndex = 1;
            this.save_btn.Text = "Speichern...";
            this.save_btn.UseVisualStyleBackColor = true;
            this.save_btn.Click += new System.EventHandler(this.save_btn_Click);
            //
            // CysatorPanelEditAdminCtrl
            //
            this.Controls.Add(this.gb1);
            this.Controls.Add(this.save_btn);
            this.Name = "CysatorPanelEditAdminCtrl";
            this.Size = new System.Drawing.Size(410, 417);
            this.gb1.ResumeLayout(false);
            this.gb1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
