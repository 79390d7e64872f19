using System;

namespace Cpl_Net
{
    public partial class Main
    {
        /// <summary>
        /// A system variable of the drawing: an int, a double or a string as the variable is;
        /// null for one the drawing has not.
        /// </summary>
        public static unsafe object acadGetVar(string name)
        {
            fixed (char* n = name)
                return acad_get_var(n);
        }

        //! Sets a whole-number system variable; false for one the drawing has not.
        public static unsafe bool acadSetVar(string name, int val)
        {
            fixed (char* n = name)
                return acad_set_var(n, val);
        }

        //! A variable of a dimension style; null where the drawing has not the style.
        public static object acadDimstyleGet(string style, string var)
        {
            return acadDimstyleGet(style, var, false);
        }

        /// <summary>
        /// A variable of a dimension style; where the drawing has not the style, null, or with
        /// current set the drawing's current value of the variable.
        /// </summary>
        public static unsafe object acadDimstyleGet(string style, string var, bool current)
        {
            fixed (char* s = style)
            fixed (char* v = var)
                return acad_dimstyle_get(s, v, current);
        }

        //! The arrow block of a dimension style ("" the closed filled one); null where the drawing has not the style.
        public static unsafe string acadDimblkGet(string style)
        {
            fixed (char* s = style)
            {
                char* p = acad_dimblk_get(s);
                return p != null ? new string(p) : null;
            }
        }

        //! The dimension styles of the drawing, sorted.
        public static string[] acad_dimstyles()
        {
            return acad_dimstyles(false);
        }

        //! The dimension styles of the drawing, sorted; xref: also those of attached drawings.
        public static string[] acad_dimstyles(bool xref)
        {
            return acad_dimstyles_get(xref);
        }

        //! The text styles of the drawing, sorted; xref: also those of attached drawings.
        public static string[] acad_styles(bool xref)
        {
            return acad_styles_get(xref);
        }

        //! Makes the dimension style name from the settings (*DIMSTYLE*); false where they hold none.
        public static unsafe bool dimStyleLoad(string name)
        {
            fixed (char* n = name)
                return cpl_dimstyle_load(n);
        }

        //! The record name of a table (LAYER, STYLE, DIMSTYLE) as a DataItem; null where there is none.
        public static object tblsearch(string table, string name)
        {
            return tblsearch(table, name, false);
        }

        /// <summary>
        /// The record name of a table (LAYER, STYLE, DIMSTYLE) as a DataItem; null where there is
        /// none. setnext is the host's flag for stepping through the table, which nothing here does.
        /// </summary>
        public static unsafe object tblsearch(string table, string name, bool setnext)
        {
            CCplDataItem* mem = (CCplDataItem*)allocNativeMemory(64);
            CCplDataItem* p;

            fixed (char* t = table)
            fixed (char* n = name)
                p = acad_tblsearch(t, n, mem);
            if (p == null)
            {
                freeNativeMemory(mem);
                return null;
            }
            return new DataItem(p);
        }

        //! The height dimension texts get in the drawing (DIMTXT times the dimension or annotation scale).
        public static double dim_htxt()
        {
            return cpl_dim_htxt();
        }

        //! The layer of dimensions (anno: annotative ones); make: made where the drawing has not got it.
        public static string dimLayer(bool make, bool anno)
        {
            return cpl_anno_layer("DIM", make, anno);
        }

        //! The layer of leaders (anno: annotative ones); make: made where the drawing has not got it.
        public static string ldrLayer(bool make, bool anno)
        {
            return cpl_anno_layer("LDR", make, anno);
        }

        //! The colour of a layer into color; false, color unchanged, where the drawing has not the layer.
        public static unsafe bool layerColor(ref Color color, string layer)
        {
            fixed (char* l = layer)
                return acad_layer_color(color, l);
        }

        //! Makes a layer from the settings' layer table; a layer the drawing has stays as it is.
        public static unsafe bool matLayerMake(string name)
        {
            fixed (char* n = name)
                return cpl_mat_layer_make(n);
        }

        //! The names of the settings' layer table.
        public static string[] matLayerAll()
        {
            return cpl_mat_layer_all();
        }

        //! The host's colour dialog on color: 1 where the user chose one (into color), 0 where cancelled.
        public static unsafe int acadTruecolorDlg(ref Color color)
        {
            return acad_truecolor_dlg(color);
        }

        /// <summary>
        /// Lets the user pick the object of a type to edit: true with its entity name in e; false,
        /// e unchanged, where the user pressed Escape.
        /// </summary>
        public static unsafe bool editObj(ref Ename e, string type)
        {
            long* en = stackalloc long[2];

            fixed (char* t = type)
            {
                if (!cpl_edit_obj(en, t))
                    return false;
            }
            e = new Ename();
            e.Low = en[0];
            e.High = en[1];
            return true;
        }
    }
}
