// Stand-in for the product's native core (not part of this source): the Cysator functions behind
// LspDlg, Cysator, MfcDlg, LspFcn and FCN_LST. Saved objects, presets and order numbers are kept in
// the settings of the Cpl core, reached through Cpl_Net's public API; the core's dialogs answer
// through CysatorNative.DialogAnswers.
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

    /// <summary>The object saved for each object type.</summary>
    private static object[] SavedKey(string type)
    {
        return new object[] { "*CYSATOR_OBJ_SAVE*", Slot(type) };
    }

    /// <summary>Order (article) numbers by object key.</summary>
    private static object[] OrderKey(string key)
    {
        return new object[] { "*CYSATOR_ORDER*", key };
    }

    // ---- saved objects and presets ----

    /// <summary>
    /// Saves the working data of the type (its settings slot) as the type's saved object; false
    /// where the slot holds nothing.
    /// </summary>
    internal static bool obj_save(string type)
    {
        using (DtaFilePointer cfg = Cfg())
        {
            DataItem cur = cfg.get(Slot(type));
            return cur != null && cfg.set(SavedKey(type), cur);
        }
    }

    /// <summary>
    /// Restores the type's saved object, or where none was saved its preset, into the type's
    /// settings slot: 1. 0 where there is neither.
    /// </summary>
    internal static int obj_restore(string type, int mode, int hwnd)
    {
        using (DtaFilePointer cfg = Cfg())
        {
            DataItem obj = cfg.get(SavedKey(type)) ?? cfg.get(PresetKey(type));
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
