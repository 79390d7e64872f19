using System;
using System.Collections.Generic;

namespace Cpl_CSharp.Basics
{
    /// <summary>
    /// Arrays used as lists and sets: every operation gives a new array and leaves its arguments
    /// as they are. Elements compare by value (Equals); the row-set overloads compare rows
    /// (T[][], e.g. cell coordinates) element by element. The list operations on T[] are
    /// extension methods too (a.Contains(v), a.Append(v), a.RemoveAt(i), ...).
    /// </summary>
    public static partial class CplArray
    {
        /// <summary>
        /// Index of the first element equal to v; -1 where there is none.
        /// </summary>
        public static int IndexOf<T>(this T[] a, T v)
        {
            if (a == null)
                return -1;
            EqualityComparer<T> eq = EqualityComparer<T>.Default;
            for (int i = 0; i < a.Length; i++)
                if (eq.Equals(a[i], v))
                    return i;
            return -1;
        }

        /// <summary>
        /// True where a holds an element equal to v.
        /// </summary>
        public static bool Contains<T>(this T[] a, T v)
        {
            return IndexOf(a, v) >= 0;
        }

        /// <summary>
        /// a with v at its end.
        /// </summary>
        public static T[] Append<T>(this T[] a, T v)
        {
            return InsertAt(a, a != null ? a.Length : 0, v);
        }

        /// <summary>
        /// a with the elements of b at its end.
        /// </summary>
        public static T[] Append<T>(this T[] a, T[] b)
        {
            List<T> l = new List<T>(a ?? new T[0]);
            if (b != null)
                l.AddRange(b);
            return l.ToArray();
        }

        /// <summary>
        /// a with v inserted at idx.
        /// </summary>
        public static T[] InsertAt<T>(this T[] a, int idx, T v)
        {
            List<T> l = new List<T>(a ?? new T[0]);
            l.Insert(idx, v);
            return l.ToArray();
        }

        /// <summary>
        /// a without the elements equal to v.
        /// </summary>
        public static T[] Remove<T>(this T[] a, T v)
        {
            EqualityComparer<T> eq = EqualityComparer<T>.Default;
            List<T> l = new List<T>();
            if (a != null)
                foreach (T x in a)
                    if (!eq.Equals(x, v))
                        l.Add(x);
            return l.ToArray();
        }

        /// <summary>
        /// a without its element at idx.
        /// </summary>
        public static T[] RemoveAt<T>(this T[] a, int idx)
        {
            List<T> l = new List<T>(a ?? new T[0]);
            l.RemoveAt(idx);
            return l.ToArray();
        }

        /// <summary>
        /// a in reverse order.
        /// </summary>
        public static T[] Reverse<T>(T[] a)
        {
            T[] r = (T[])(a ?? new T[0]).Clone();
            Array.Reverse(r);
            return r;
        }

        /// <summary>
        /// The elements of a that b does not hold, in the order of a.
        /// </summary>
        public static T[] SetDiff<T>(T[] a, T[] b)
        {
            List<T> l = new List<T>();
            if (a != null)
                foreach (T x in a)
                    if (!Contains(b, x))
                        l.Add(x);
            return l.ToArray();
        }

        /// <summary>
        /// True where a and b have the same length and equal elements at each index.
        /// </summary>
        public static bool Equals<T>(T[] a, T[] b)
        {
            if (a == null || b == null)
                return a == b;
            if (a.Length != b.Length)
                return false;
            EqualityComparer<T> eq = EqualityComparer<T>.Default;
            for (int i = 0; i < a.Length; i++)
                if (!eq.Equals(a[i], b[i]))
                    return false;
            return true;
        }

        /// <summary>
        /// True where the rows a hold a row equal to v.
        /// </summary>
        public static bool Contains<T>(T[][] a, T[] v)
        {
            if (a != null)
                foreach (T[] r in a)
                    if (Equals(r, v))
                        return true;
            return false;
        }

        /// <summary>
        /// The rows a with the row v at their end.
        /// </summary>
        public static T[][] Append<T>(T[][] a, T[] v)
        {
            List<T[]> l = new List<T[]>(a ?? new T[0][]);
            l.Add(v);
            return l.ToArray();
        }

        /// <summary>
        /// The rows of a that b does not hold, in the order of a.
        /// </summary>
        public static T[][] SetDiff<T>(T[][] a, T[][] b)
        {
            List<T[]> l = new List<T[]>();
            if (a != null)
                foreach (T[] r in a)
                    if (!Contains(b, r))
                        l.Add(r);
            return l.ToArray();
        }

        /// <summary>
        /// The rows of a that b holds too, in the order of a.
        /// </summary>
        public static T[][] SetSect<T>(T[][] a, T[][] b)
        {
            List<T[]> l = new List<T[]>();
            if (a != null)
                foreach (T[] r in a)
                    if (Contains(b, r))
                        l.Add(r);
            return l.ToArray();
        }
    }

    /// <summary>
    /// List helpers named like the LISP functions they mirror.
    /// </summary>
    public static partial class cpl
    {
        /// <summary>
        /// l with v in front, where l does not hold v yet; else l.
        /// </summary>
        public static T[] lst_cons_uniq<T>(T v, T[] l)
        {
            return CplArray.Contains(l, v) ? l : CplArray.InsertAt(l, 0, v);
        }

        /// <summary>
        /// l with v in front, where l holds no value within tol of v; else l.
        /// </summary>
        public static double[] lst_cons_uniq(double v, double[] l, double tol)
        {
            if (l != null)
                foreach (double x in l)
                    if (Math.Abs(x - v) <= tol)
                        return l;
            return CplArray.InsertAt(l, 0, v);
        }

        /// <summary>
        /// The first n elements of l; with n below 0, l without its last -n elements.
        /// </summary>
        public static string[] lst_cut(string[] l, int n)
        {
            int len = l != null ? l.Length : 0;
            int k = n < 0 ? Math.Max(0, len + n) : Math.Min(len, n);
            string[] r = new string[k];
            if (k > 0)
                Array.Copy(l, r, k);
            return r;
        }

        /// <summary>
        /// The elements of l joined by sep ("A", "B" with "\\": "A\\B").
        /// </summary>
        public static string lst_key(string[] l, string sep)
        {
            return l != null ? string.Join(sep, l) : "";
        }
    }
}
