using System;
using System.Windows.Forms;

namespace SolriNia.Controls
{
    /// <summary>A read-only text that scrolls where it is longer than the box.</summary>
    public class CplScrollLabel : TextBox
    {
        public CplScrollLabel()
        {
            ReadOnly = true;
            BorderStyle = BorderStyle.None;
            Multiline = true;
            ScrollBars = ScrollBars.Vertical;
        }
    }
}
