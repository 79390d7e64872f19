using System;

namespace Cpl_CSharp.Basics
{
    public static partial class CplArray
    {
        /// <summary>
        /// Index of the first row of a equal to v, element by element (as Contains compares rows); -1 where there is none.
        /// </summary>
        public static int IndexOf<T>(T[][] a, T[] v)
        {
            if (a != null)
                for (int i = 0; i < a.Length; i++)
                    if (Equals(a[i], v))
                        return i;
            return -1;
        }
    }
}
