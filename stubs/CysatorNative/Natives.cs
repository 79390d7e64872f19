// Stand-in for the product's native core (not part of this source): the Cysator functions behind
// LspDlg, Cysator, MfcDlg, LspFcn and FCN_LST. A saved object is a library object of the drawing
// (CPL_OBJ "TYPE:NAME", as the restore dialog lists them); presets and order numbers are kept in
// the settings of the Cpl core. Both are reached through Cpl_Net's public API; the core's dialogs
// answer through CysatorNative.DialogAnswers.
using Cpl_Net;

internal static unsafe partial class Cysator_2014_18_32_Net
{
    /// <summary>The settings root, open for reading and writing; the caller disposes it.</summary>
    private static DtaFilePointer Cfg()
    {
        return DtaFilePointer.open(DtaType.kCfg, DtaFilePointer.kReadWrite);
    }

    /// <summary>The settings slot an object type works in, e.g. *FRONT* for FRONT.</summary>
    private static string Slot(string type)
    {
        return "*" + type + "*";
    }

    /// <summary>Presets of each object type, where the dialogs read them.</summary>
    private static object[] PresetKey(string type)
    {
        return new object[] { "*CYSATOR_OBJ_PROP*", Slot(type) };
    }

    /// <summary>The library object the restore dialog has selected.</summary>
    private static readonly object[] SelectedKey = { "*RESTORE*", "BGR" };

    /// <summary>The object picked for editing as type; null where there is none.</summary>
    private static Ename Edited(string type)
    {
        Ename e = null;
        return Main.editObj(ref e, type) ? e : null;
    }

    /// <summary>Order (article) numbers by object key.</summary>
    private static object[] OrderKey(string key)
    {
        return new object[] { "*CYSATOR_ORDER*", key };
    }

    // ---- saved objects and presets ----

    /// <summary>
    /// Saves the object being edited as type (where none is picked, the working data in the
    /// type's settings slot) as a library object of the drawing: CPL_OBJ "TYPE:NAME", NAME its
    /// "" NAME or else the first free number, with a copy of the data. It becomes the object the
    /// restore dialog has selected. False where there is nothing to save.
    /// </summary>
    internal static bool obj_save(string type)
    {
        Ename obj = Edited(type);
        DataItem data;
        using (DtaFilePointer src = obj != null ? DtaFilePointer.open(DtaType.kObject, DtaFilePointer.kRead, obj, null) : Cfg())
            data = src == null ? null : src.get(obj != null ? null : Slot(type));
        if (data == null)
            return false;
        string name = "";
        string[] names = Main.dictDir(new string[] { "CPL_OBJ" }) ?? new string[0];
        if (!data.get(new object[] { "", "NAME" }, ref name) || name.Length == 0)
            for (int i = 1; name.Length == 0 || System.Array.IndexOf(names, type + ":" + name) >= 0; i++)
                name = i.ToString();
        Ename saved = Main.dictObj(new string[] { "CPL_OBJ", type + ":" + name });
        using (DtaFilePointer dst = DtaFilePointer.open(DtaType.kObject, DtaFilePointer.kReadWrite, saved, null))
            dst.set(null, data);
        using (DtaFilePointer cfg = Cfg())
            return cfg.set(SelectedKey, saved);
    }

    /// <summary>
    /// Restores the library object the restore dialog has selected, where it is one of the
    /// type, into the object being edited as type (where none is picked, into the type's
    /// settings slot); where it is none, the type's preset into the settings slot: 1. 0 where
    /// there is neither.
    /// </summary>
    internal static int obj_restore(string type, int mode, int hwnd)
    {
        using (DtaFilePointer cfg = Cfg())
        {
            Ename sel = null;
            DataItem obj = null;
            if (cfg.get(SelectedKey, ref sel) && Main.strLibType(Main.objDictName(sel, true)) == type
                && System.Array.IndexOf(Main.objDictDir(new string[] { "CPL_OBJ" }) ?? new Ename[0], sel) >= 0)
                using (DtaFilePointer src = DtaFilePointer.open(DtaType.kObject, DtaFilePointer.kRead, sel, null))
                    obj = src == null ? null : src.get(null);
            Ename edited = obj != null ? Edited(type) : null;
            if (edited != null)
            {
                using (DtaFilePointer dst = DtaFilePointer.open(DtaType.kObject, DtaFilePointer.kReadWrite, edited, null))
                    dst.set(null, obj);
                return 1;
            }
            obj = obj ?? cfg.get(PresetKey(type));
            if (obj == null)
                return 0;
            cfg.set(Slot(type), obj);
            return 1;
        }
    }

    internal static void obj_preset_save(string type, DataItem data)
    {
        using (DtaFilePointer cfg = Cfg())
            cfg.set(PresetKey(type), data);
    }

    /// <summary>Removes the type's preset: 1, or 0 where there was none.</summary>
    internal static int obj_preset_rem(string type)
    {
        using (DtaFilePointer cfg = Cfg())
        {
            if (cfg.get(PresetKey(type)) == null)
                return 0;
            cfg.set(PresetKey(type), null);
            return 1;
        }
    }

    // ---- order numbers ----

    /// <summary>The order number stored for key into order; order unchanged where there is none.</summary>
    internal static void obj_order_get(string key, ref string order)
    {
        using (DtaFilePointer cfg = Cfg())
            cfg.get(OrderKey(key), ref order);
    }

    /// <summary>Stores the order number of key; an empty or null one removes it.</summary>
    internal static void obj_order_set(string key, string order)
    {
        using (DtaFilePointer cfg = Cfg())
            cfg.set(OrderKey(key), string.IsNullOrEmpty(order) ? null : order);
    }
}
