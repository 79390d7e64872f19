using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;

namespace NetBase
{
    /// <summary>
    /// The update check: the installed version (the setting "CURVER") against the version the
    /// update source publishes. The setting "ONLINE_UPD_URL" names the source, a path or a URI
    /// (file://, http://) of a text whose first line that is not a "#" comment is the version.
    /// </summary>
    public static class CysatorUpdatesNotifier
    {
        //! What FinishedProcessing runs as, when it is passed to the thread that shows it.
        public delegate void FinishedProcessingDelegate();

        //! The version the source published at the last check.
        private static string m_published = "";

        //! The installed version at the last check.
        private static string m_installed = "";

        /// <summary>
        /// Reads the published version from the update source and compares it with the installed
        /// one: true where the published version is newer. Blocks while it reads.
        /// </summary>
        public static bool CheckForUpdates()
        {
            string source = "";
            string installed = "";

            Cpl_Net.Main.cfgGet("ONLINE_UPD_URL", ref source);
            Cpl_Net.Main.cfgGet("CURVER", ref installed);
            string text;
            using (WebClient client = new WebClient())
                text = client.DownloadString(source);
            m_published = text.Split('\n').Select(l => l.Trim()).FirstOrDefault(l => l.Length > 0 && !l.StartsWith("#")) ?? "";
            m_installed = installed;
            return Compare(m_published, m_installed) > 0;
        }

        /// <summary>
        /// Tells the user, in a message box, where the last check found a newer version; nothing
        /// otherwise.
        /// </summary>
        public static void FinishedProcessing(bool areNewUpdatesAvailable)
        {
            if (areNewUpdatesAvailable)
                MessageBox.Show(string.Format(CultureInfo.InvariantCulture,
                    "A newer version is available: {0} (installed: {1}).", m_published, m_installed),
                    "Update", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>The check and its message, both on the calling thread; true where a newer version is available.</summary>
        public static bool CheckForUpdatesAndShowNotificationMessage()
        {
            bool res = CheckForUpdates();
            FinishedProcessing(res);
            return res;
        }

        /// <summary>
        /// Two versions part by part ("2.10" after "2.9"): numbers by value, other parts as text; a
        /// missing part counts as 0 ("1" is "1.0").
        /// </summary>
        private static int Compare(string a, string b)
        {
            string[] pa = a.Split('.');
            string[] pb = b.Split('.');
            for (int i = 0; i < Math.Max(pa.Length, pb.Length); i++)
            {
                string x = i < pa.Length ? pa[i] : "0";
                string y = i < pb.Length ? pb[i] : "0";
                int c = long.TryParse(x, out long nx) && long.TryParse(y, out long ny)
                    ? nx.CompareTo(ny) : string.CompareOrdinal(x, y);
                if (c != 0)
                    return c;
            }
            return 0;
        }
    }
}
