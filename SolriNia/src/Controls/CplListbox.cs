/*
 * Insert wraps each item in a CplCheckedListBox.CheckedListBoxItem that carries an enabled flag.
 * OnDrawItem paints disabled items gray, and OnSelectedIndexChanged undoes any selection of one.
 * Items added in other ways draw normally and can be selected.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SolriNia.Controls
{
    /// <summary>List box whose items can be disabled: they are drawn gray and cannot be selected.</summary>
    public class CplListbox : ListBox
    {
        public CplListbox()
        {
            // Owner drawing is needed for OnDrawItem to be called.
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        public void Insert(int index, string text, bool enabled)
        {
            Items.Insert(index, new CplCheckedListBox.CheckedListBoxItem(text, enabled));
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count) {
                CplCheckedListBox.CheckedListBoxItem item = Items[e.Index] as CplCheckedListBox.CheckedListBoxItem;
                Color c = item != null && !item.Enabled ? Color.Gray : e.ForeColor;
                TextRenderer.DrawText(e.Graphics, Items[e.Index].ToString(), e.Font, e.Bounds, c, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            CplCheckedListBox.CheckedListBoxItem item = SelectedIndex >= 0 ? Items[SelectedIndex] as CplCheckedListBox.CheckedListBoxItem : null;
            if (item != null && !item.Enabled) {
                // Setting -1 raises the event again with nothing selected, which passes to the
                // base handler. Listeners therefore see a cleared selection rather than the
                // disabled item.
                SelectedIndex = -1;
                return;
            }
            base.OnSelectedIndexChanged(e);
        }
    }
}
