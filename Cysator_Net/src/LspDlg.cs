/*
 * Two static wrappers pass their int argument unchanged to Cysator_2014_18_32_Net functions and
 * return the bool those functions give back.
 */
using System.Runtime.InteropServices;

namespace Cysator_Net
{
    public unsafe partial class LspDlg
    {
        /// <summary>
        /// The U1 return attribute marshals the bool as a single byte for interop callers.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool ObjLib1(int intPtr)
        {
            return Cysator_2014_18_32_Net.obj_lib1(intPtr);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool AteSelect(int intPtr)
        {
            return Cysator_2014_18_32_Net.ate_select(intPtr);
        }
    }
}
