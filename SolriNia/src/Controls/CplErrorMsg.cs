/*
 * Puts an attention icon from the resources next to an auto-sized label 20 pixels to its right.
 * The control grows and shrinks with the label, so a longer message widens it. Text reads and
 * writes the label's text, and its attributes show it in the designer and write it into designer
 * code.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolriNia.Controls
{
    /// <summary>An attention sign with a message beside it; Text is the message.</summary>
    public class CplErrorMsg : UserControl
    {
        private PictureBox m_icon = new PictureBox();
        private Label m_label = new Label();

        public CplErrorMsg()
        {
            SuspendLayout();
            m_icon.Image = global::SolriNia.Properties.Resources.attention;
            m_icon.SizeMode = PictureBoxSizeMode.AutoSize;
            m_icon.Location = new Point(0, 0);
            m_label.AutoSize = true;
            m_label.Location = new Point(20, 2);
            Controls.Add(m_icon);
            Controls.Add(m_label);
            AutoSize = true;
            // GrowAndShrink lets the control become smaller again when a shorter message is set.
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ResumeLayout(false);
            PerformLayout();
        }

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return m_label.Text; }
            set { m_label.Text = value; }
        }
    }
}
