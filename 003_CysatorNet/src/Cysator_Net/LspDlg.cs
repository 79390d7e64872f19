/*
 * Static wrappers pass an int to Module1's obj_lib1 and ate_select and return each result
 * unchanged as a bool.
 */
using System.Runtime.InteropServices;

#pragma warning disable CS0661

namespace Cysator_Net
{
    public unsafe class LspDlg
    {
        public LspDlg() { }

        /// <summary>
        /// U1 marshals the bool as a single byte rather than a four-byte Win32 BOOL.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool ObjLib1(int intPtr)
        {
            return Module1.obj_lib1(intPtr);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool AteSelect(int intPtr)
        {
            return Module1.ate_select(intPtr);
        }
    }
}
