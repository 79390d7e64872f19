// Stand-in for the product's native core (not part of this source): the Cysator functions that set
// up the core's dialogs and fill object data. The stand-in has no object library files, no
// logistics module and no drawing of its own; what it keeps is in the Cpl core's settings.
using Cpl_Net;

internal static unsafe partial class Cysator_2014_18_32_Net
{
    /// <summary>Sets the object library up for the type: *OBJ_LIB* TYPE and SUBTYPE. Returns the type.</summary>
    internal static string obj_lib1_init(string type)
    {
        using (DtaFilePointer cfg = Cfg())
        {
            cfg.set(new object[] { "*OBJ_LIB*", "TYPE" }, type);
            cfg.set(new object[] { "*OBJ_LIB*", "SUBTYPE" }, type);
        }
        return type;
    }

    /// <summary>The attribute collections of the type, for the collection dialog; null where there are none.</summary>
    internal static DataItem ate_select_init(string type)
    {
        DataItem res = null;
        return Main.ateRefSearch(ref res, type, true) ? res : null;
    }

    /// <summary>
    /// Imports the drawing's dictionary objects of the type into the library. The stand-in keeps
    /// no library files; its library reads these objects from the drawing itself.
    /// </summary>
    internal static void dwg_dict_import(string type)
    {
    }

    /// <summary>
    /// Loads the text style name (its entry under *TXTSTYLE*) into the drawing. The drawing's
    /// tables belong to the Cpl core's stand-in, which Cpl_Net's public API offers no way to add to.
    /// </summary>
    internal static void style_txt_load(string name)
    {
    }

    /// <summary>Refreshes the surface edit settings after a save; the stand-in keeps none.</summary>
    internal static void surface_edit_defaults()
    {
    }

    /// <summary>The print types of the logistics module at path: none, as the stand-in has no module.</summary>
    internal static DataItem logi_print_types(string path)
    {
        return null;
    }

    /// <summary>The kinds of parts of a screw connection, by key, with their labels.</summary>
    internal static DataItem scord_scources()
    {
        DataItem res = new DataItem();
        res.set("DX", "Klemmlänge");
        res.set("DIN", "Norm");
        res.set("DRILL", "Bohrung");
        return res;
    }

    /// <summary>
    /// The seal of layer sn in data (SN directory): zone count, SZR, GD1, GE1, SZR2 as stored;
    /// the zone count is the number of zone widths (SZR, SZR2) above 0. Empty where data is null.
    /// </summary>
    internal static double[] panel_seal_init(int sn, DataItem data)
    {
        if (data == null)
            return new double[0];
        double szr = 0, gd1 = 0, ge1 = 0, szr2 = 0;
        data.get(new object[] { sn, "SEAL", "SZR" }, ref szr);
        data.get(new object[] { sn, "SEAL", "GD1" }, ref gd1);
        data.get(new object[] { sn, "SEAL", "GE1" }, ref ge1);
        data.get(new object[] { sn, "SEAL", "SZR2" }, ref szr2);
        double zones = (szr > 0 ? 1 : 0) + (szr2 > 0 ? 1 : 0);
        return new double[] { zones, szr, gd1, ge1, szr2 };
    }

    /// <summary>The label of an object: its LABEL, else the label of its TYPE, in language lang.</summary>
    internal static string obj_label(DataItem gen, string lang)
    {
        string label = "";
        string type = "";
        if (gen == null)
            return label;
        if (gen.get("LABEL", ref label) && label.Length > 0)
            return label;
        gen.get("TYPE", ref type);
        return Main.objTypeLabel(type, lang);
    }

    /// <summary>
    /// Makes a norm object the starting values of the norm dialog: its entries go over the
    /// *NORM_PARM* settings. Returns the settings so made.
    /// </summary>
    internal static DataItem norm_vorgabe(DataItem norm)
    {
        using (DtaFilePointer cfg = Cfg())
        {
            DataItem parm = cfg.get("*NORM_PARM*") ?? new DataItem();
            parm.mergeFrom(norm, true);
            cfg.set("*NORM_PARM*", parm);
            return parm;
        }
    }

    /// <summary>
    /// Resets a screw connection to its norm: the parts after the base part (BT 0, which holds
    /// the norm) are removed.
    /// </summary>
    internal static void scord_reset(DtaFilePointer dta)
    {
        object[] keys = new object[0];
        if (dta == null || !dta.dir("BT", ref keys))
            return;
        foreach (object k in keys)
            if (System.Convert.ToString(k) != "0")
                dta.set(new object[] { "BT", k }, null);
    }
}
