using System;
using System.Runtime.InteropServices;

namespace Cpl_Net
{
    public partial class Main
    {
        //! Increment the trailing number or letters of a label by one ("A1": "A2", "Z": "AA").
        public static void strIncrement(ref string s)
        {
            strIncrement(ref s, 1);
        }

        //! Increment the trailing number or letters of a label by step.
        public static void strIncrement(ref string s, int step)
        {
            cpl_str_increment(ref s, step);
        }

        /// <summary>
        /// Increment the trailing number or letters of a label by step; false, s unchanged, where
        /// it ends in neither.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool strIncrement0(ref string s, int step)
        {
            return cpl_str_increment(ref s, step);
        }

        //! Wildcard match as the host's wcmatch (*, ?, #, @, ., [..], ~, commas for alternatives).
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool strMatch(string s, string pattern)
        {
            return cpl_str_match(s, pattern);
        }

        //! The date of a Julian day (as the host keeps DATE).
        public static void strDate(ref string s, double julian)
        {
            s = cpl_str_date(julian);
        }

        //! The time of day of a Julian day.
        public static void strTime(ref string s, double julian)
        {
            s = cpl_str_time(julian);
        }

        //! The name part of a library key "TYPE:NAME".
        public static string strLibName(string key)
        {
            return LibName(key);
        }

        //! The type part of a library key "TYPE:NAME"; null where it has none.
        public static string strLibType(string key)
        {
            return LibType(key);
        }

        //! A name as the drawing's tables take it.
        public static string strName(string s)
        {
            return cpl_str_name(s);
        }

        //! The flags of mask that flags also has ("" where none).
        public static string dXlogand(string mask, string flags)
        {
            return cpl_dx_logand(mask, flags);
        }

        /// <summary>
        /// The full path of a file into found; false and found "" where it cannot be found.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool cpl_file_find(string name, ref string found)
        {
            string f = cpl_file_search(name);
            found = f ?? "";
            return f != null;
        }

        //! Let the user pick a folder; false, path unchanged, where the user cancels.
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool dlFolder(ref string path, string title)
        {
            return cpl_dl_folder(ref path, title);
        }

        //! A path in the library as text: the library, ":", then the folders separated by "\".
        public static string libFolderPath(string[] path)
        {
            if (path == null || path.Length == 0)
                return ":";
            string[] folders = new string[path.Length - 1];
            Array.Copy(path, 1, folders, 0, folders.Length);
            return path[0] + ":" + string.Join("\\", folders);
        }
    }
}
