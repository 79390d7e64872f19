using System;

namespace Cpl_Net
{
    public partial class Main
    {
        /// <summary>
        /// The one path of the typed settings reads: true and val set where key holds a value of
        /// the type T (whole numbers and reals read as each other); otherwise false with val as it
        /// was.
        /// </summary>
        private static unsafe bool cfgValue<T>(object key, ref T val)
        {
            object v = null;

            using (DataKey k = DataKey.from(key))
            {
                if (!cpl_cfg_get(k.data(), typeof(T), ref v))
                    return false;
            }
            val = (T)v;
            return true;
        }

        public static bool cfgGet(object key, ref bool val)
        {
            return cfgValue(key, ref val);
        }

        //! A new Ename is returned on success.
        public static bool cfgGet(object key, ref Ename val)
        {
            return cfgValue(key, ref val);
        }

        public static bool cfgGet(object key, ref string[] val)
        {
            return cfgValue(key, ref val);
        }

        public static bool cfgGet(object key, ref int[] val)
        {
            return cfgValue(key, ref val);
        }

        public static bool cfgGet(object key, ref double[] val)
        {
            return cfgValue(key, ref val);
        }

        public static bool cfgGet(object key, ref Ename[] val)
        {
            return cfgValue(key, ref val);
        }

        //! A new Point3d is returned on success.
        public static bool cfgGet(object key, ref Point3d val)
        {
            return cfgValue(key, ref val);
        }

        //! A copy of the entry at key (a value or a directory) is returned on success.
        public static bool cfgGet(object key, ref DataItem val)
        {
            return cfgValue(key, ref val);
        }

        //! A copy of the settings entry at key, or null where there is none.
        public static DataItem cfgGet(object key)
        {
            using (DataItem cfg = cfgRoot())
                return cfg.get(key);
        }

        /// <summary>
        /// Key given as separate parts before the value; the parts form one key path.
        /// </summary>
        public static DataItem cfgGet(object k1, object k2)
        {
            return cfgGet(new object[] { k1, k2 });
        }

        public static bool cfgGet(object k1, object k2, ref string val)
        {
            return cfgGet(new object[] { k1, k2 }, ref val);
        }

        public static bool cfgGet(object k1, object k2, ref int val)
        {
            return cfgGet(new object[] { k1, k2 }, ref val);
        }

        public static bool cfgGet(object k1, object k2, object k3, ref string val)
        {
            return cfgGet(new object[] { k1, k2, k3 }, ref val);
        }

        public static bool cfgGet(object k1, object k2, object k3, ref Ename val)
        {
            return cfgGet(new object[] { k1, k2, k3 }, ref val);
        }

        public static bool cfgGet(object k1, object k2, object k3, object k4, object k5, ref Point3d val)
        {
            return cfgGet(new object[] { k1, k2, k3, k4, k5 }, ref val);
        }

        public static bool cfgGet(object k1, object k2, object k3, object k4, object k5, object k6, object k7, ref Ename val)
        {
            return cfgGet(new object[] { k1, k2, k3, k4, k5, k6, k7 }, ref val);
        }

        /// <summary>
        /// Sets the settings entry at key, making the directories on its path, and writes the
        /// settings file. null removes the entry; a DataItem puts a copy of it (value or
        /// directory); a value of a type the settings cannot hold changes nothing and gives false.
        /// </summary>
        public static unsafe bool cfgSet(object key, object val)
        {
            using (DataKey k = DataKey.from(key))
                return cpl_cfg_set(k.data(), val);
        }

        //! Key given as two parts before the value.
        public static bool cfgSet(object k1, object k2, object val)
        {
            return cfgSet(new object[] { k1, k2 }, val);
        }

        /// <summary>
        /// The names of the settings directory at key into keyLst; false, keyLst unchanged, where
        /// key holds no directory.
        /// </summary>
        public static bool cfgDir(object key, ref object[] keyLst)
        {
            using (DataItem cfg = cfgRoot())
                return cfg.dir(key, ref keyLst);
        }

        //! Key given as separate parts before the list.
        public static bool cfgDir(object k1, object k2, ref object[] keyLst)
        {
            return cfgDir(new object[] { k1, k2 }, ref keyLst);
        }

        public static bool cfgDir(object k1, object k2, object k3, ref object[] keyLst)
        {
            return cfgDir(new object[] { k1, k2, k3 }, ref keyLst);
        }

        /// <summary>
        /// The colour a settings item holds into clr: a whole number is a colour index (0 by block,
        /// 256 by layer), three whole numbers a true colour (red, green, blue). False, clr
        /// unchanged, where the item holds neither.
        /// </summary>
        public static bool colorFromCfg(ref Color clr, DataItem item)
        {
            int aci = 0;
            int[] rgb = null;

            if (item == null)
                return false;
            if (item.get(null, ref aci))
                return clr.setColorIndex(aci);
            if (item.get(null, ref rgb) && rgb.Length == 3)
                return clr.setOleColor(rgb[0] | (rgb[1] << 8) | (rgb[2] << 16));
            return false;
        }

        /// <summary>
        /// Writes clr into a settings item (a new one where item is null): its colour index, or
        /// for a true colour its red, green and blue.
        /// </summary>
        public static void colorToCfg(Color clr, ref DataItem item)
        {
            if (item == null)
                item = new DataItem();

            // A true colour has the host's method byte 0xC2 in its packed value.
            if (((uint)clr.color() >> 24) == 0xC2)
            {
                System.Drawing.Color c = clr.asColor();
                item.set(null, new int[] { c.R, c.G, c.B });
            }
            else
                item.set(null, clr.colorIndex());
        }

        /// <summary>
        /// The text of a colour as the host shows it: ByBlock, ByLayer, the name of colours 1 to 7,
        /// the number of other index colours, or red,green,blue for a true colour.
        /// </summary>
        public static unsafe string colorTxt(Color clr)
        {
            char* p = cpl_color_txt(clr);
            return p != null ? new string(p) : null;
        }
    }
}
