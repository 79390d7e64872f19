using System;
using System.Collections.Generic;
using System.Globalization;

namespace NetBase
{
    /// <summary>
    /// Paths into the settings tree.
    /// </summary>
    public static class CFG
    {
        /// <summary>
        /// A settings path from its parts: arrays among them (string[], object[], nested) are
        /// flattened into their elements, every part is kept as text, "" included:
        /// Path(new[]{"A","B"}, "", "TYPE") gives {"A","B","","TYPE"}.
        /// </summary>
        public static string[] Path(params object[] parts)
        {
            List<string> res = new List<string>();
            Add(res, parts);
            return res.ToArray();
        }

        private static void Add(List<string> res, object part)
        {
            Array a = part as Array;
            if (a != null)
            {
                foreach (object p in a)
                    Add(res, p);
            }
            else
                res.Add(Convert.ToString(part, CultureInfo.InvariantCulture));
        }
    }
}
