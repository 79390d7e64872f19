using System;
using System.Collections.Generic;

namespace SolriNia.Controls
{
    /// <summary>
    /// Compares settings paths by their elements, so that CFGTreeControl finds a node by a path
    /// equal to the one it was built with.
    /// </summary>
    internal sealed class CfgPathComparer : IEqualityComparer<string[]>
    {
        public bool Equals(string[] a, string[] b)
        {
            if (a == null || b == null)
                return a == b;
            if (a.Length != b.Length)
                return false;
            for (int i = 0; i < a.Length; i++)
                if (!string.Equals(a[i], b[i], StringComparison.Ordinal))
                    return false;
            return true;
        }

        public int GetHashCode(string[] path)
        {
            int h = 17;
            foreach (string s in path)
                h = h * 31 + (s == null ? 0 : s.GetHashCode());
            return h;
        }
    }
}
