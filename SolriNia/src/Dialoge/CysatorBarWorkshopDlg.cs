using System;
using Cpl_Net;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
    public partial class CysatorBarWorkshopDlg : CplForm
    {
        /// <summary>
        /// The workshop drawing templates of a program (app, e.g. CYSATOR): those the settings
        /// list under *DWT* whose name contains filter (any case), each by its name with its file
        /// (*DWT* name FILE); null where there is none.
        /// </summary>
        public static DataItem cysator_bar_work_form_lst(string app, string filter)
        {
            DataItem dwts = Main.cfgGet("*DWT*");
            object[] names = new object[0];
            if (dwts != null)
                dwts.getKeyList(ref names);

            DataItem res = null;
            foreach (object n in names)
            {
                string name = Convert.ToString(n);
                if (name.IndexOf(filter, StringComparison.OrdinalIgnoreCase) == -1)
                    continue;
                string file = "";
                dwts.get(new object[] { n, "FILE" }, ref file);
                if (res == null)
                    res = new DataItem();
                res.set(name, file);
            }
            return res;
        }
    }
}
