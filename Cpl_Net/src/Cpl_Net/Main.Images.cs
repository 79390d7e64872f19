using System;

namespace Cpl_Net
{
    public partial class Main
    {
        /// <summary>
        /// The display list of a bar with its parameters.
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe GdxInterface gdx_image_bar(DtaFilePointer obj, DtaFilePointer parm)
        {
            return new GdxInterface(cpl_gdx_image_bar(obj == null ? null : obj.data(), parm == null ? null : parm.data()));
        }

        /// <summary>
        /// The display list of a drill with its parameters.
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe GdxInterface gdx_image_drill(DtaFilePointer obj, DtaFilePointer parm)
        {
            return new GdxInterface(cpl_gdx_image_drill(obj == null ? null : obj.data(), parm == null ? null : parm.data()));
        }

        /// <summary>
        /// The display list of a grid with its parameters.
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe GdxInterface gdx_image_grid(DtaFilePointer obj, DtaFilePointer parm)
        {
            return new GdxInterface(cpl_gdx_image_grid(obj == null ? null : obj.data(), parm == null ? null : parm.data()));
        }

        /// <summary>
        /// The display list of a scord with its parameters.
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe GdxInterface gdx_image_scord(DtaFilePointer obj, DtaFilePointer parm)
        {
            return new GdxInterface(cpl_gdx_image_scord(obj == null ? null : obj.data(), parm == null ? null : parm.data()));
        }

        /// <summary>
        /// The display list of a panel.
        /// </summary>
        public static GdxInterface gdx_image_panel(DtaFilePointer obj)
        {
            return gdx_image_panel(obj, null);
        }

        /// <summary>
        /// The display list of a panel with its display settings.
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe GdxInterface gdx_image_panel(DtaFilePointer obj, DtaFilePointer parm)
        {
            return new GdxInterface(cpl_gdx_image_panel(obj == null ? null : obj.data(), parm == null ? null : parm.data()));
        }

        /// <summary>
        /// The display list of an object's data with its parameters.
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe GdxInterface gdx_image_obj(DataItem obj, DataItem parm)
        {
            return new GdxInterface(cpl_gdx_image_obj(obj == null ? null : obj.data(), parm == null ? null : parm.data()));
        }

        /// <summary>
        /// The display list of the dimension arrow block of a style (its DIMBLK).
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe GdxInterface gdx_image_dimblk(DataItem style)
        {
            return new GdxInterface(cpl_gdx_image_dimblk(style == null ? null : style.data()));
        }

        /// <summary>
        /// The display list of a logical element in the drawing.
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe GdxInterface gdx_image_logi(Ename obj, DataItem parm)
        {
            long* e = stackalloc long[2];
            e[0] = obj == null ? 0 : obj.Low;
            e[1] = obj == null ? 0 : obj.High;
            return new GdxInterface(cpl_gdx_image_logi(e, parm == null ? null : parm.data()));
        }

        /// <summary>
        /// The display list of the prototype of a norm object key.
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe GdxInterface gdx_image_norm_prototype(string objKey, DataItem parm)
        {
            fixed (char* k = objKey)
                return new GdxInterface(cpl_gdx_image_norm_prototype(k, parm == null ? null : parm.data()));
        }

        /// <summary>
        /// The display list of a library object in a view (a view number or name).
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe GdxInterface libObjGdxImage(Ename obj, string libtype, object view, int viewMode)
        {
            long* e = stackalloc long[2];
            e[0] = obj == null ? 0 : obj.Low;
            e[1] = obj == null ? 0 : obj.High;
            fixed (char* t = libtype)
                return new GdxInterface(cpl_lib_obj_gdx_image(e, t, view, viewMode));
        }
    }
}
