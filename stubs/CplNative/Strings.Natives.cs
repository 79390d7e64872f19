// Stand-in for the product's native core (not part of this source): the string functions of the
// core (label increment, wildcard match as the host's wcmatch, dates kept as Julian days, names)
// and its file search; the folder dialog is WinForms' FolderBrowserDialog.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Cpl_Net
{
    public partial class Main
    {
        /// <summary>
        /// Increments the trailing number ("A9" by 1: "A10", width kept: "A09": "A10") or the
        /// trailing letters ("A": "B", "Z": "AA", "Az": "Ba") of a label by step; false, s
        /// unchanged, where it ends in neither.
        /// </summary>
        private static bool cpl_str_increment(ref string s, int step)
        {
            if (string.IsNullOrEmpty(s))
                return false;
            int end = s.Length, i = end;
            if (char.IsDigit(s[end - 1])) {
                while (i > 0 && char.IsDigit(s[i - 1]))
                    i--;
                string digits = s.Substring(i);
                decimal n = Math.Max(0, decimal.Parse(digits, CultureInfo.InvariantCulture) + step);
                s = s.Substring(0, i) + n.ToString(CultureInfo.InvariantCulture).PadLeft(digits.Length, '0');
                return true;
            }
            if (!IsLatin(s[end - 1]))
                return false;
            bool upper = char.IsUpper(s[end - 1]);
            while (i > 0 && IsLatin(s[i - 1]) && char.IsUpper(s[i - 1]) == upper)
                i--;
            long v = 0;
            foreach (char c in s.Substring(i))
                v = v * 26 + (char.ToUpperInvariant(c) - 'A' + 1);
            v = Math.Max(1, v + step);
            StringBuilder sb = new StringBuilder();
            for (; v > 0; v = (v - 1) / 26)
                sb.Insert(0, (char)((upper ? 'A' : 'a') + (v - 1) % 26));
            s = s.Substring(0, i) + sb;
            return true;
        }

        private static bool IsLatin(char c) => (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z');

        /// <summary>
        /// Wildcard match as the host's wcmatch: alternatives separated by commas, each a pattern
        /// of * (any text), ? (any character), # (a digit), @ (a letter), . (a character that is
        /// no letter or digit), [..] (one of, with ranges; [~..] none of), ~ at the start (not),
        /// ` (the next character as it is).
        /// </summary>
        private static bool cpl_str_match(string s, string pattern)
        {
            if (s == null || pattern == null)
                return false;
            foreach (string alt in SplitAlternatives(pattern)) {
                bool neg = alt.StartsWith("~") && alt.Length > 1;
                bool m = Regex.IsMatch(s, "^" + WcRegex(neg ? alt.Substring(1) : alt) + "$", RegexOptions.Singleline);
                if (m != neg)
                    return true;
            }
            return false;
        }

        private static string[] SplitAlternatives(string p)
        {
            var res = new System.Collections.Generic.List<string>();
            StringBuilder cur = new StringBuilder();
            bool inSet = false;
            for (int i = 0; i < p.Length; i++) {
                char c = p[i];
                if (c == '`' && i + 1 < p.Length) {
                    cur.Append(c).Append(p[++i]);
                    continue;
                }
                if (c == '[') inSet = true;
                else if (c == ']') inSet = false;
                if (c == ',' && !inSet) {
                    res.Add(cur.ToString());
                    cur.Clear();
                } else {
                    cur.Append(c);
                }
            }
            res.Add(cur.ToString());
            return res.ToArray();
        }

        private static string WcRegex(string p)
        {
            StringBuilder r = new StringBuilder();
            for (int i = 0; i < p.Length; i++) {
                char c = p[i];
                switch (c) {
                case '`':
                    if (i + 1 < p.Length)
                        r.Append(Regex.Escape(p[++i].ToString()));
                    break;
                case '*': r.Append(".*"); break;
                case '?': r.Append("."); break;
                case '#': r.Append("[0-9]"); break;
                case '@': r.Append("[A-Za-z]"); break;
                case '.': r.Append("[^A-Za-z0-9]"); break;
                case '[': {
                    int close = p.IndexOf(']', i + 1);
                    if (close < 0) {
                        r.Append(Regex.Escape("["));
                        break;
                    }
                    string set = p.Substring(i + 1, close - i - 1);
                    bool not = set.StartsWith("~");
                    if (not) set = set.Substring(1);
                    StringBuilder cls = new StringBuilder();
                    for (int k = 0; k < set.Length; k++) {
                        if (k + 2 < set.Length && set[k + 1] == '-') {
                            cls.Append(Regex.Escape(set[k].ToString())).Append('-').Append(Regex.Escape(set[k + 2].ToString()));
                            k += 2;
                        } else {
                            cls.Append(Regex.Escape(set[k].ToString()).Replace("]", "\\]").Replace("-", "\\-"));
                        }
                    }
                    r.Append(not ? "[^" : "[").Append(cls).Append(']');
                    i = close;
                    break;
                }
                default:
                    r.Append(Regex.Escape(c.ToString()));
                    break;
                }
            }
            return r.ToString();
        }

        /// <summary>
        /// A date as the host keeps DATE (the Julian day number, and the time since midnight as the
        /// fraction of a day) as a local date and time; day 2440588 is 1 January 1970.
        /// </summary>
        private static DateTime JulianToDate(double jd) => new DateTime(1970, 1, 1).AddDays(jd - 2440588.0);

        private static string cpl_str_date(double jd) => JulianToDate(jd).ToString("d", CultureInfo.CurrentCulture);

        private static string cpl_str_time(double jd) => JulianToDate(jd).ToString("T", CultureInfo.CurrentCulture);

        /// <summary>A name as the drawing's tables take it: characters they refuse become "_".</summary>
        private static string cpl_str_name(string s) => s == null ? null : new string(s.Select(c => "<>/\\\":;?*|,=`".IndexOf(c) >= 0 ? '_' : c).ToArray());

        /// <summary>The flags (characters) of a that b also has, in the order of a.</summary>
        private static string cpl_dx_logand(string a, string b) => a == null || b == null ? "" : new string(a.Where(c => b.IndexOf(c) >= 0).Distinct().ToArray());

        /// <summary>The full path of a file, as given or in the program's folder; null where it is in neither.</summary>
        private static string cpl_file_search(string name)
        {
            if (string.IsNullOrEmpty(name))
                return null;
            string f = name.Replace('\\', Path.DirectorySeparatorChar);
            if (File.Exists(f))
                return Path.GetFullPath(f);
            string local = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.GetFileName(f));
            return File.Exists(local) ? local : null;
        }

        /// <summary>The folder dialog, starting at path: true with the folder chosen; false, path unchanged, where the user cancels.</summary>
        private static bool cpl_dl_folder(ref string path, string title)
        {
            using (var dlg = new System.Windows.Forms.FolderBrowserDialog { Description = title, SelectedPath = path ?? "" }) {
                if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return false;
                path = dlg.SelectedPath;
                return true;
            }
        }
    }
}
