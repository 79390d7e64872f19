using System;
using Cpl_Net;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
    /// <summary>The imported LOGI projects (LOGI_OFFER); here only their text in the lists.</summary>
    public class CysatorLogiOfferRestoreDlg : CplForm
    {
        /// <summary>
        /// The text of an imported project in a list: its label.
        /// </summary>
        public static string cysator_logi_object_txt(Ename obj)
        {
            return Main.lobjLabel(obj, "-1");
        }
    }
}
