using Cpl_Net;

namespace SolriNia.Controls
{
    /// <summary>
    /// The countries of the settings (Dlg.countrys(): code and name) as a drop-down list. The
    /// list is filled when a country is selected; it has a row for each code, in the order of the
    /// codes, so an index always gives the code of the name shown there.
    /// </summary>
    public class CplCountryComboBox : CplComboBox
    {
        /// <summary>
        /// Fills the list and selects the country of code, else Germany ("49").
        /// </summary>
        public void selectCountry(string code)
        {
            DataItem countrys = Dlg.countrys();
            addDataItemValues(countrys);
            object[] keys = new object[0];
            if (countrys != null)
                countrys.getKeyList(ref keys);
            selectDataItemKey(Cpl_CSharp.Basics.CplArray.Contains<object>(keys, code) ? code : "49", countrys);
        }

        /// <summary>
        /// The country code of the name at index; "" where there is none. Where the caller filled
        /// the list itself (the grid dialog), the codes are those of the same country list.
        /// </summary>
        public string getCountryCode(int index)
        {
            return getDataItemKeyAtIndex(index, Dlg.countrys());
        }
    }
}
