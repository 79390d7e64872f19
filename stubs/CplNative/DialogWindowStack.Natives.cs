// Stand-in for the product's native core (not part of this source): the stack of parent window
// handles that native dialogs are opened over.
using System.Collections.Generic;

namespace Cpl_Net
{
    public partial class DialogWindowStack
    {
        private static readonly Stack<long> handles = new Stack<long>();

        /// <summary>Pops the top handle; 0 where the stack is empty.</summary>
        private static long stack()
        {
            lock (handles)
                return handles.Count > 0 ? handles.Pop() : 0L;
        }

        /// <summary>Pushes a handle.</summary>
        private static void stack(long hWnd)
        {
            lock (handles)
                handles.Push(hWnd);
        }
    }
}
