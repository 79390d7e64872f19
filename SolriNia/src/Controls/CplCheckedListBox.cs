/*
 * A checked list box whose items can be disabled. Items added as CheckedListBoxItem carry an
 * Enabled flag. A disabled item is drawn in gray and its check state can't be changed, while items
 * of any other type behave as usual.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace SolriNia.Controls
{
    public class CplCheckedListBox : CheckedListBox
    {
        public class CheckedListBoxItem {
            private string m_text = "";
            private bool m_enabled = true;

            public CheckedListBoxItem(string text) : this(text, true) { }
            public CheckedListBoxItem(string text, bool enabled) {
                m_text = text;
                m_enabled = enabled;
            }

            public string Text { get { return m_text; } set { m_text = value; } }
            public bool Enabled { get { return m_enabled; } set { m_enabled = value; } }

            /// <summary>
            /// The list shows each item by its ToString, so this text is what appears.
            /// </summary>
            public override string ToString() {
                return m_text;
            }
        }

        private System.ComponentModel.IContainer components = null;

        public CplCheckedListBox() {
            InitializeComponent();
        }

        protected override void OnPaint(PaintEventArgs pe) {
            // Call the OnPaint method of the base class.  
            base.OnPaint(pe);
        }

        protected override void OnDrawItem(DrawItemEventArgs e) {
            CheckedListBoxItem item = null;
            // Index can fall outside the items, for example -1 when there is nothing to draw, so
            // the lookup is guarded.
            if (e.Index >= 0 && e.Index < Items.Count)
                item = Items[e.Index] as CheckedListBoxItem;

            DrawItemEventArgs args = e;
            if (item != null && !item.Enabled) {
                // item od CheckBox is disabled, set custom foreground color here:  
                Color c = Color.Gray;
                // Copies the same arguments with gray as the fore color and hands them to the base
                // drawing in place of e.
                args = new DrawItemEventArgs( e.Graphics, e.Font, e.Bounds, e.Index, e.State, c, e.BackColor);
            }
            base.OnDrawItem(args);
        }

        protected override void OnItemCheck(ItemCheckEventArgs ice) {
            CheckedListBoxItem item = Items[ice.Index] as CheckedListBoxItem;
            // don't allow state change for a Disabled item   
            if (item != null && !item.Enabled) {
                // Keeping the current value cancels the change, and skipping base means no
                // ItemCheck event is raised for it.
                ice.NewValue = ice.CurrentValue;
            }
            else base.OnItemCheck(ice);        // handle state change as usual  
        }

        /// <summary>
        /// Wraps the text so that Enable can later disable the item.
        /// </summary>
        public  void Add(string text) {
            this.Items.Add(new CheckedListBoxItem(text));
        }

        /// <summary>
        /// The item at index must be a CheckedListBoxItem, or else the cast throws
        /// InvalidCastException.
        /// </summary>
        public void Enable(int index, bool val) {
            ((CheckedListBoxItem)(this.Items[index])).Enabled = val;
        }
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            this.SuspendLayout();
            this.Size = new System.Drawing.Size(120, 94);
            this.ResumeLayout(false);
        }
    }
}
