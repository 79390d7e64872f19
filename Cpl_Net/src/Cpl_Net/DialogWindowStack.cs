/*
 * Pushes window handles as 64-bit integers through the stack overloads and pops them back as
 * IntPtr values.
 */
using System;

namespace Cpl_Net
{

    public partial class DialogWindowStack
    {

        public static unsafe IntPtr stackPop()
        {
            IntPtr res = new IntPtr((void*)stack());
            return res;
        }

        public static void stackPush(IntPtr hWnd)
        {
            stack(hWnd.ToInt64());
        }
    }
}
