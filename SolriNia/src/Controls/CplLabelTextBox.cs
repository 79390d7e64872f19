using System;
using Cpl_Net;

namespace SolriNia.Controls
{
    /// <summary>
    /// Text box for an object's label: it shows the name of a label key in a country
    /// (Main.bezGet); what the user types instead becomes the label itself.
    /// </summary>
    public class CplLabelTextBox : cplTextBox
    {
        public CplLabelTextBox()
        {
        }

        /// <summary>
        /// Takes the typed text over into label: where it is still the name of label in country,
        /// label stays; an empty box clears it; any other text is the new label.
        /// </summary>
        public void Validate(ref string label, string country)
        {
            string txt = Text.Trim();
            if (txt.Length == 0)
                label = "";
            else if (string.IsNullOrEmpty(label) || txt != Main.bezGet(label, country))
                label = txt;
            Text = txt;
        }
    }
}
