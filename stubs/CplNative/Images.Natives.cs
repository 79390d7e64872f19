// Stand-in for the product's native core (not part of this source): the display lists behind
// Gdx and GdxInterface, the image builders gdx_image_* and libObjGdxImage, and the core's native
// dialogs (help file, material tree, outline, countries). The renderer is not part of the
// stand-in: every image builder gives an empty display list; the native dialogs answer as a user
// who confirms what they show without changing it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Cpl_Net
{
    public partial class Main
    {
        // ---- image builders: an empty display list (the renderer is not part of the stand-in) ----

        private static unsafe CplGDX cpl_gdx_image_bar(CCplDtaFilePointer* obj, CCplDtaFilePointer* parm) => CplCs.CplGDX_new();

        private static unsafe CplGDX cpl_gdx_image_drill(CCplDtaFilePointer* obj, CCplDtaFilePointer* parm) => CplCs.CplGDX_new();

        private static unsafe CplGDX cpl_gdx_image_grid(CCplDtaFilePointer* obj, CCplDtaFilePointer* parm) => CplCs.CplGDX_new();

        private static unsafe CplGDX cpl_gdx_image_scord(CCplDtaFilePointer* obj, CCplDtaFilePointer* parm) => CplCs.CplGDX_new();

        private static unsafe CplGDX cpl_gdx_image_panel(CCplDtaFilePointer* obj, CCplDtaFilePointer* parm) => CplCs.CplGDX_new();

        private static unsafe CplGDX cpl_gdx_image_obj(CCplDataItem* obj, CCplDataItem* parm) => CplCs.CplGDX_new();

        private static unsafe CplGDX cpl_gdx_image_dimblk(CCplDataItem* style) => CplCs.CplGDX_new();

        private static unsafe CplGDX cpl_gdx_image_logi(long* obj, CCplDataItem* parm) => CplCs.CplGDX_new();

        private static unsafe CplGDX cpl_gdx_image_norm_prototype(char* objKey, CCplDataItem* parm) => CplCs.CplGDX_new();

        private static unsafe CplGDX cpl_lib_obj_gdx_image(long* obj, char* libtype, object view, int viewMode) => CplCs.CplGDX_new();
    }

    public partial class Dlg
    {
        /// <summary>The help file of an application: "APP.chm" where the file search finds it.</summary>
        private static string cpl_help_find(string app)
        {
            if (string.IsNullOrEmpty(app))
                return null;
            string f = app + ".chm";
            if (File.Exists(f))
                return Path.GetFullPath(f);
            string local = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, f);
            return File.Exists(local) ? local : null;
        }

        /// <summary>The material tree dialog: the user takes the material shown, which stays as it is.</summary>
        private static int cpl_dl_mat_tree(DlgEnvMatTree env, ref string mat) => (int)DialogResult.OK;

        /// <summary>The outline dialog: the user takes the outline settings (*OUTL*) as shown.</summary>
        private static int cpl_dl_outline(DlgEnv env) => (int)DialogResult.OK;

        /// <summary>The country table: a new copy of the *COUNTRY* directory of the settings (empty where there is none).</summary>
        private static unsafe CCplDataItem* cpl_countrys() => NData.NewItem(NData.DirCopy(NStore.Cfg.Find(new object[] { "*COUNTRY*" })));
    }
}
