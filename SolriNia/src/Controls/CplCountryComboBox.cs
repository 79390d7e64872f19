using System.Collections.Generic;
using Cpl_Net;

namespace SolriNia.Controls
{
    /// <summary>
    /// The countries of the settings (Dlg.countrys(): code and name) as a drop-down list. The
    /// list is filled when a country is selected; the codes are kept in the order of the shown
    /// names, so an index always gives the code of the name shown there.
    /// </summary>
    public class CplCountryComboBox : CplComboBox
    {
        /// <summary>
        /// The country code of each shown name.
        /// </summary>
        private List<string> m_codes = new List<string>();

        /// <summary>
        /// Fills the list and selects the country of code, else Germany ("49").
        /// </summary>
        public void selectCountry(string code)
        {
            DataItem countrys = Dlg.countrys();
            addDataItemValues(countrys);
            m_codes = codesOf(countrys);

            int idx = m_codes.IndexOf(code);
            if (idx < 0)
                idx = m_codes.IndexOf("49");
            if (idx >= 0)
                SelectedIndex = idx;
        }

        /// <summary>
        /// The country code of the name at index; "" where there is none. Where the caller filled
        /// the list itself (the grid dialog), the codes are those of the same country list.
        /// </summary>
        public string getCountryCode(int index)
        {
            List<string> codes = m_codes.Count > 0 ? m_codes : codesOf(Dlg.countrys());
            return index >= 0 && index < codes.Count ? codes[index] : "";
        }

        /// <summary>
        /// The codes of the countries, in the order of the list.
        /// </summary>
        private static List<string> codesOf(DataItem countrys)
        {
            List<string> codes = new List<string>();
            object[] keys = new object[0];
            if (countrys != null)
                countrys.getKeyList(ref keys);
            foreach (object k in keys)
                codes.Add(k.ToString());
            return codes;
        }
    }
}
