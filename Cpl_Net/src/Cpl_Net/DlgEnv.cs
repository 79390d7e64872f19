/*
 * Carries dialog settings: number format, language, help file and topic, and parent window handle,
 * defaulting to handle 0 and decimal format. DlgEnvMatTree adds two flags and a string filter.
 */
namespace Cpl_Net
{
    public class DlgEnv
    {
        public lFormat numberFormat;
        public string lang;
        public string helpFile;
        public string helpTopic;
        public long hWndParent;

        public DlgEnv()
        {
            hWndParent = 0L;
            numberFormat = lFormat.kDecimal;
        }
    }

    public class DlgEnvMatTree : DlgEnv
    {
        public bool bAll;
        public bool bFull;
        public string[] filter;

        public DlgEnvMatTree()
        {
        }
    }
}
