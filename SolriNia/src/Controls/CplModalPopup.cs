using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolriNia.Controls
{
    /// <summary>
    /// A button with a group box below it that opens (Expand) and closes (Collapse); in a
    /// CplFlowLayoutForPopup only one is open at a time.
    /// </summary>
    public class CplModalPopup : UserControl
    {
        private readonly Button m_button = new Button();
        private readonly GroupBox m_groupBox = new GroupBox();

        public CplModalPopup()
        {
            SuspendLayout();
            m_button.Location = new Point(0, 0);
            m_button.Size = new Size(292, 23);
            m_groupBox.Location = new Point(0, 26);
            m_groupBox.Visible = false;
            Controls.Add(m_button);
            Controls.Add(m_groupBox);
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ResumeLayout(false);
        }

        /// <summary>The popup's text is its button's.</summary>
        public override string Text
        {
            get { return m_button.Text; }
            set { m_button.Text = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Button InternalButton { get { return m_button; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GroupBox InternalGroupBox { get { return m_groupBox; } }

        public void Expand()
        {
            m_groupBox.Visible = true;
        }

        public void Collapse()
        {
            m_groupBox.Visible = false;
        }
    }

    /// <summary>A CplModalPopup with a check box before its button.</summary>
    public class CplModalPopup_Check : CplModalPopup
    {
        private readonly CheckBox m_checkBox = new CheckBox();

        public CplModalPopup_Check()
        {
            m_checkBox.Location = new Point(3, 5);
            m_checkBox.Size = new Size(15, 14);
            InternalButton.Location = new Point(24, 0);
            Controls.Add(m_checkBox);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CheckBox InternalCheckBox { get { return m_checkBox; } }
    }

    /// <summary>Top-down list of popups of which UpdateView keeps one open.</summary>
    public class CplFlowLayoutForPopup : FlowLayoutPanel
    {
        public CplFlowLayoutForPopup()
        {
            FlowDirection = FlowDirection.TopDown;
            WrapContents = false;
        }

        /// <summary>
        /// Opens p and closes every other popup in the list.
        /// </summary>
        public void UpdateView(CplModalPopup p)
        {
            SuspendLayout();
            foreach (Control c in Controls) {
                CplModalPopup m = c as CplModalPopup;
                if (m != null && m != p)
                    m.Collapse();
            }
            if (p != null)
                p.Expand();
            ResumeLayout(true);
        }

        public void CloseAll()
        {
            UpdateView(null);
        }
    }
}
