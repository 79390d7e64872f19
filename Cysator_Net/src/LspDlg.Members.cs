using System;
using System.Runtime.InteropServices;
using Cpl_Net;

namespace Cysator_Net
{
    /// <summary>
    /// The object administration of a dialog: pick, fetch, save, import, and the setup of the
    /// library and attribute collection dialogs. hwnd is the dialog's window handle as an int.
    /// </summary>
    public unsafe partial class LspDlg
    {
        /// <summary>
        /// Picks an object of type ("BAR", "PANEL", "EDGE"); cur is the current one. null when cancelled.
        /// </summary>
        public static Ename ObjSelect(String type, Ename cur, int hwnd)
        {
            return Cysator_2014_18_32_Net.obj_select(type, cur, hwnd);
        }

        /// <summary>
        /// Fetches an object of type into its settings: 1 when fetched, 0 when there was none.
        /// </summary>
        public static int ObjRestore(String type, int mode, int hwnd)
        {
            return Cysator_2014_18_32_Net.obj_restore(type, mode, hwnd);
        }

        /// <summary>
        /// Saves the object of type: true when saved.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool ObjSave(String type)
        {
            return Cysator_2014_18_32_Net.obj_save(type);
        }

        /// <summary>
        /// Imports the drawing's objects of type into the library.
        /// </summary>
        public static void dwgDictImport(String type)
        {
            Cysator_2014_18_32_Net.dwg_dict_import(type);
        }

        /// <summary>
        /// Sets the object library up for type, before ObjLib1.
        /// </summary>
        public static String ObjLib1Init(String type)
        {
            return Cysator_2014_18_32_Net.obj_lib1_init(type);
        }

        /// <summary>
        /// Sets the attribute collection dialog up for type, before AteSelect.
        /// </summary>
        public static DataItem AteSelectInit(String type)
        {
            return Cysator_2014_18_32_Net.ate_select_init(type);
        }

        /// <summary>
        /// The leader dialog on the *LDR* settings: true when taken over.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool Ldr([MarshalAs(UnmanagedType.U1)] bool edit, int hwnd)
        {
            return Cysator_2014_18_32_Net.ldr(edit, hwnd);
        }

        /// <summary>
        /// The section symbol dialog on the *CSSYM* settings: true when taken over.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool DimCssym([MarshalAs(UnmanagedType.U1)] bool edit, int hwnd)
        {
            return Cysator_2014_18_32_Net.dim_cssym(edit, hwnd);
        }
    }
}
