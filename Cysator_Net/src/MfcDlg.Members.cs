using Cpl_Net;

namespace Cysator_Net
{
    /// <summary>
    /// The core's own dialogs; each returns 1 when the user took it over.
    /// </summary>
    public partial class MfcDlg
    {
        /// <summary>
        /// The article dialog on an object.
        /// </summary>
        public static int Article(DataItem obj)
        {
            return Cysator_2014_18_32_Net.article(obj);
        }

        /// <summary>
        /// The norm dialog on the *NORM_PARM* settings.
        /// </summary>
        public static int Din(CysatorDlgEnv env, int mode, bool even)
        {
            return Cysator_2014_18_32_Net.din(env, mode, even);
        }

        /// <summary>
        /// The label dialog on data; env.typ names the caller.
        /// </summary>
        public static int Label(CysatorDlgEnv env, DataItem data)
        {
            return Cysator_2014_18_32_Net.label(env, data);
        }
    }
}
