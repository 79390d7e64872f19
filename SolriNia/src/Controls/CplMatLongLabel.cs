using System;
using System.Windows.Forms;
using Cpl_Net;

namespace SolriNia.Controls
{
    /// <summary>Shows the long label of a material: the labels of its parents and its own, outermost first.</summary>
    public class CplMatLongLabel : Label
    {
        public CplMatLongLabel()
        {
        }

        public void updateText(string matName, string country)
        {
            string s = "";
            if (!string.IsNullOrEmpty(matName)) {
                using (MatMgr mgr = new MatMgr()) {
                    string[] path = mgr.matPath(matName);
                    if (path == null || path.Length == 0)
                        path = new string[] { matName };
                    for (int i = path.Length - 1; i >= 0; i--)
                        s += (s.Length > 0 ? " - " : "") + mgr.matLabel(path[i], country);
                }
            }
            Text = s;
        }
    }
}
