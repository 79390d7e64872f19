/*
 * Clicked first collects the keys under *LABEL* BEZ for the given country, then the general keys
 * directly under BEZ. It skips duplicates and entries that have sub-entries of their own, then
 * sorts the keys ordinally. It shows their names (Main.bezGet in the country) in a modal list with
 * the current label preselected. The list rows and the keys share one index, which is how the
 * chosen row maps back to a key.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Cpl_Net;

namespace SolriNia.Controls
{
    /// <summary>
    /// Button that opens the list of labels (the names under *LABEL*\BEZ, in a country and in
    /// general) to choose an object's label from.
    /// </summary>
    public class CplLabelEditButton : Button
    {
        public CplLabelEditButton()
        {
        }

        /// <summary>The chosen label key, or "" where the user cancelled.</summary>
        public string Clicked(string label, string country)
        {
            List<string> keys = new List<string>();
            object[] dir = new object[0];
            // A null or empty country, or "-1", skips the country's keys, so only the general ones
            // are offered.
            if (!string.IsNullOrEmpty(country) && country != "-1" && Main.cfgDir(new object[] { "*LABEL*", "BEZ", country }, ref dir) && dir != null)
                foreach (object k in dir)
                    if (k is string && !keys.Contains((string)k)) keys.Add((string)k);
            dir = new object[0];
            if (Main.cfgDir(new object[] { "*LABEL*", "BEZ" }, ref dir) && dir != null)
                foreach (object k in dir) {
                    object[] sub = new object[0];
                    // Entries with a directory below them are countries, not labels.
                    if (k is string && !keys.Contains((string)k) && !(Main.cfgDir(new object[] { "*LABEL*", "BEZ", k }, ref sub) && sub != null && sub.Length > 0))
                        keys.Add((string)k);
                }
            // The keys are sorted, not the shown names, so the names may appear out of
            // alphabetical order.
            keys.Sort(StringComparer.Ordinal);

            using (Form f = new Form())
            using (ListBox lb = new ListBox())
            using (Button ok = new Button())
            using (Button cancel = new Button()) {
                f.Text = "Bezeichnung";
                f.FormBorderStyle = FormBorderStyle.FixedDialog;
                f.StartPosition = FormStartPosition.CenterParent;
                f.MinimizeBox = f.MaximizeBox = false;
                f.ShowInTaskbar = false;
                f.ClientSize = new Size(300, 280);
                lb.SetBounds(10, 10, 280, 225);
                foreach (string k in keys)
                    lb.Items.Add(Main.bezGet(k, country));
                // A label that is null, empty or not among the keys gives index -1, so nothing is
                // preselected.
                lb.SelectedIndex = keys.IndexOf(label ?? "");
                ok.SetBounds(134, 247, 75, 23);
                ok.Text = Main.getMsg("DLG_001", "Ok");
                ok.DialogResult = DialogResult.OK;
                cancel.SetBounds(215, 247, 75, 23);
                cancel.Text = Main.getMsg("DLG_002", "Abbrechen");
                cancel.DialogResult = DialogResult.Cancel;
                // A double click with an item selected closes the dialog as OK.
                lb.DoubleClick += delegate { if (lb.SelectedIndex >= 0) f.DialogResult = DialogResult.OK; };
                f.Controls.AddRange(new Control[] { lb, ok, cancel });
                f.AcceptButton = ok;
                f.CancelButton = cancel;
                // Cancel, closing the window, or OK with no selection all return "".
                if (f.ShowDialog(FindForm()) != DialogResult.OK || lb.SelectedIndex < 0)
                    return "";
                return keys[lb.SelectedIndex];
            }
        }
    }
}
