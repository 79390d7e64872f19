using System;
using Cpl_Net;

namespace Cysator_Net
{
    public unsafe partial class Cysator
    {
        /// <summary>
        /// The label of an object in language lang ("-1": the current one).
        /// </summary>
        public static String ObjLabel(DataItem pGen, String lang)
        {
            return Cysator_2014_18_32_Net.obj_label(pGen, lang);
        }

        /// <summary>
        /// The order number of the object key into order; order unchanged where there is none.
        /// </summary>
        public static void objOrderGet(String key, ref String order)
        {
            Cysator_2014_18_32_Net.obj_order_get(key, ref order);
        }

        /// <summary>
        /// Sets the order number of the object key; an empty one removes it.
        /// </summary>
        public static void objOrderSet(String key, String order)
        {
            Cysator_2014_18_32_Net.obj_order_set(key, order);
        }

        /// <summary>
        /// Saves data as the preset of type.
        /// </summary>
        public static void ObjPresetSave(String type, DataItem data)
        {
            Cysator_2014_18_32_Net.obj_preset_save(type, data);
        }

        /// <summary>
        /// Removes the preset of type: 1 when there was one.
        /// </summary>
        public static int ObjPresetRem(String type)
        {
            return Cysator_2014_18_32_Net.obj_preset_rem(type);
        }

        /// <summary>
        /// The print types of the logistics module at path, or null.
        /// </summary>
        public static DataItem LogiPrintTypes(String path)
        {
            return Cysator_2014_18_32_Net.logi_print_types(path);
        }

        /// <summary>
        /// The kinds of parts of a screw connection, by key, with their labels.
        /// </summary>
        public static DataItem scordScources()
        {
            return Cysator_2014_18_32_Net.scord_scources();
        }

        /// <summary>
        /// The seal values of layer sn: zone count, SZR, GD1, GE1, SZR2.
        /// </summary>
        public static double[] panelSealInit(int sn, DataItem data)
        {
            return Cysator_2014_18_32_Net.panel_seal_init(sn, data);
        }

        /// <summary>
        /// Loads the text style name into the drawing.
        /// </summary>
        public static void styleTxtLoad(String name)
        {
            Cysator_2014_18_32_Net.style_txt_load(name);
        }
    }
}
