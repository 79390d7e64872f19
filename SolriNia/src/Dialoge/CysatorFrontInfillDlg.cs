using System;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
    /// <summary>
    /// The front's infill dialog (the field page's "multiple" button): OK and Cancel; m_ret 1 on OK
    /// makes the field page refresh.
    /// </summary>
    public class CysatorFrontInfillDlg : CplForm
    {
        public CysatorFrontInfillDlg()
        {
            Name = "CysatorFrontInfillDlg";
            Text = "Fuellungen";
            ClientSize = new System.Drawing.Size(240, 40);
        }
    }
}
