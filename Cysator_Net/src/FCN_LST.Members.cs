using Cpl_Net;

namespace Cysator_Net
{
    public partial class FCN_LST
    {
        /// <summary>
        /// Makes a norm object the starting values of the norm dialog.
        /// </summary>
        public static DataItem normVorgabe(DataItem norm)
        {
            return Cysator_2014_18_32_Net.norm_vorgabe(norm);
        }

        /// <summary>
        /// Resets a screw connection to its norm.
        /// </summary>
        public static void scordReset(DtaFilePointer dta)
        {
            Cysator_2014_18_32_Net.scord_reset(dta);
        }
    }
}
