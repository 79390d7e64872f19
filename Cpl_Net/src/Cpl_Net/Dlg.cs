using System;

namespace Cpl_Net
{
    //! The core's own dialogs and the lookups they rest on.
    public partial class Dlg
    {
        /// <summary>
        /// The help file of the application app; false, helpFile unchanged, where there is none.
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static bool helpFind(string app, ref string helpFile)
        {
            string f = cpl_help_find(app);
            if (f == null)
                return false;
            helpFile = f;
            return true;
        }

        /// <summary>
        /// The material tree dialog: mat is the material shown first and the one chosen; returns
        /// 1 where the user chose one.
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static int MatTree(DlgEnvMatTree env, ref string mat)
        {
            return cpl_dl_mat_tree(env, ref mat);
        }

        /// <summary>
        /// The outline dialog; it edits the outline settings (*OUTL*) and returns the DialogResult.
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static int dlOutline(DlgEnv env)
        {
            return cpl_dl_outline(env);
        }

        /// <summary>
        /// The country table: a directory keyed by country code.
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe DataItem countrys()
        {
            CCplDataItem* p = cpl_countrys();
            return p == null ? null : new DataItem(p);
        }
    }
}
