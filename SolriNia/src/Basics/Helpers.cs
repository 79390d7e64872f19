// The helpers that the dialogs name without a namespace: one global using brings them (and
// CplArray, cpl) into every file of the project. A file's own alias still goes first.
global using Cpl_CSharp.Basics;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Cpl_Net;

namespace Cpl_CSharp.Basics
{
    /// <summary>
    /// A map sorted by its keys.
    /// </summary>
    public class CplMap<K, V> : SortedDictionary<K, V>
    {
    }

    /// <summary>
    /// A map that keeps its entries in the order they were added. Keys and Values are arrays
    /// in that order.
    /// </summary>
    public class CplMap_Unsorted<K, V> : IEnumerable<KeyValuePair<K, V>>
    {
        private readonly List<K> keys = new List<K>();
        private readonly List<V> values = new List<V>();

        public int Count
        {
            get { return keys.Count; }
        }

        public K[] Keys
        {
            get { return keys.ToArray(); }
        }

        public V[] Values
        {
            get { return values.ToArray(); }
        }

        /// <summary>
        /// Adds the entry; an existing key keeps its place and takes the new value.
        /// </summary>
        public void Add(K key, V value)
        {
            int i = keys.IndexOf(key);
            if (i >= 0)
                values[i] = value;
            else
            {
                keys.Add(key);
                values.Add(value);
            }
        }

        public IEnumerator<KeyValuePair<K, V>> GetEnumerator()
        {
            for (int i = 0; i < keys.Count; i++)
                yield return new KeyValuePair<K, V>(keys[i], values[i]);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// Natural order of keys: runs of digits compare by their number ("A2" before "A10"), the
    /// rest by its text, ignoring case.
    /// </summary>
    public class AlphanumericComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            string a = x != null ? x.ToString() : "";
            string b = y != null ? y.ToString() : "";
            int i = 0, j = 0;

            while (i < a.Length && j < b.Length)
            {
                if (char.IsDigit(a[i]) && char.IsDigit(b[j]))
                {
                    int si = i, sj = j;
                    while (i < a.Length && char.IsDigit(a[i])) i++;
                    while (j < b.Length && char.IsDigit(b[j])) j++;
                    string na = a.Substring(si, i - si).TrimStart('0');
                    string nb = b.Substring(sj, j - sj).TrimStart('0');
                    int c = na.Length != nb.Length ? na.Length.CompareTo(nb.Length) : string.CompareOrdinal(na, nb);
                    if (c != 0)
                        return c;
                }
                else
                {
                    int c = string.Compare(a[i].ToString(), b[j].ToString(), StringComparison.OrdinalIgnoreCase);
                    if (c != 0)
                        return c;
                    i++;
                    j++;
                }
            }
            return (a.Length - i).CompareTo(b.Length - j);
        }
    }

    /// <summary>
    /// Unit systems of the dialogs' lengths, as units (cast to lUnit).
    /// </summary>
    public enum LUNITS
    {
        L_METRIC = lUnit.kUnitsMillimeters,
    }

    /// <summary>
    /// Helpers of the dialogs.
    /// </summary>
    public static partial class Methods
    {
        /// <summary>
        /// A full turn (2 pi).
        /// </summary>
        public const double C_TAU = 2 * Math.PI;

        /// <summary>
        /// The text of a value (type "kFloat") for a label: v with prec decimals in the number
        /// format fmt (trim: without trailing zeros).
        /// </summary>
        public static void LabelFormatVal(ref string label, double v, string type, int prec, lFormat fmt, bool trim = false)
        {
            Main.cplRtoS(ref label, v, fmt, prec, trim);
        }
    }
}
