using System;
using System.Collections.Generic;

namespace Cpl_Net
{
    public partial class Main
    {
        /// <summary>
        /// The settings root as an item that shares it; disposing it leaves the settings.
        /// </summary>
        private static unsafe DataItem cfgRoot()
        {
            return new DataItem(cpl_cfg_root((CCplDataItem*)allocNativeMemory(64)));
        }

        /// <summary>
        /// Typed settings reads: true and val set where key holds a value of the type; otherwise
        /// false with val as it was.
        /// </summary>
        public static bool cfgGet(object key, ref string val)
        {
            using (DataItem cfg = cfgRoot())
                return cfg.get(key, ref val);
        }

        public static bool cfgGet(object key, ref int val)
        {
            using (DataItem cfg = cfgRoot())
                return cfg.get(key, ref val);
        }

        public static bool cfgGet(object key, ref double val)
        {
            using (DataItem cfg = cfgRoot())
                return cfg.get(key, ref val);
        }

        /// <summary>
        /// The entity name of the dictionary object at the key path keyl; with create set it is
        /// made where missing. An empty Ename (Low 0) when there is none.
        /// </summary>
        public static unsafe Ename dictObj(string[] keyl, bool create)
        {
            Ename res = new Ename();
            long* e = stackalloc long[2];

            using (DataKey k = new DataKey(keyl))
            {
                if (cpl_dict_obj(k.data(), create, e))
                {
                    res.Low = e[0];
                    res.High = e[1];
                }
            }
            return res;
        }

        /// <summary>
        /// The names of the files matching mask (flag bit 1: the folders), sorted; false, lst
        /// unchanged, where the folder does not exist.
        /// </summary>
        public static unsafe bool fileDir(ref string[] lst, string mask, int flag)
        {
            fixed (char* m = mask)
                return cpl_file_dir(ref lst, m, flag);
        }

        /// <summary>
        /// The dictionary objects of a library type by name. dwg names another drawing; null is the
        /// current one.
        /// </summary>
        public static Dictionary<string, Ename> libDwgObjects(string libtype, string dwg)
        {
            Dictionary<string, Ename> res = new Dictionary<string, Ename>();

            foreach (KeyValuePair<string, long[]> o in cpl_lib_dwg_objects(libtype, dwg))
            {
                Ename e = new Ename();
                e.Low = o.Value[0];
                e.High = o.Value[1];
                res[o.Key] = e;
            }
            return res;
        }

        /// <summary>
        /// Takes the dictionary objects of a library type of another drawing dwg into this one,
        /// with their data; one whose name this drawing has stays as it is. Returns how many came in.
        /// </summary>
        public static int libDwgImport(string libtype, string dwg)
        {
            return cpl_lib_dwg_import(libtype, dwg);
        }

        /// <summary>
        /// Searches the attribute collections of a type into refData (a new item where null), by
        /// object; all: every one, else the first. Returns whether any was found.
        /// </summary>
        public static unsafe bool ateRefSearch(ref DataItem refData, string type, bool all)
        {
            if (refData == null)
                refData = new DataItem();

            fixed (char* t = type)
                return cpl_ate_ref_search(refData.data(), t, all);
        }

        /// <summary>
        /// The texts of an object into res; false, res unchanged, where there are none. lunits and
        /// lang select the number format and language of the texts.
        /// </summary>
        public static unsafe bool objTxtGen(ref string[] res, DataItem pGen, Enum lunits, bool full, string lang)
        {
            return pGen != null && cpl_obj_txt_gen(ref res, pGen.data(), full);
        }

        //! Label of an object type in a language ("-1": the current one).
        public static string objTypeLabel(string typ, string lang)
        {
            return label("OBJ_TYPE", typ, lang);
        }

        //! Name (Bezeichnung) of an object type in a language ("-1": the current one).
        public static string objTypeBez(string type, string lang)
        {
            return label("OBJ_BEZ", type, lang);
        }

        //! Name (Bezeichnung) of a material in a language ("-1": the current one).
        public static string matBez(string mat, string lang)
        {
            return label("MAT", mat, lang);
        }

        private static unsafe string label(string kind, string name, string lang)
        {
            fixed (char* k = kind)
            fixed (char* n = name)
            fixed (char* l = lang)
            {
                char* p = cpl_label(k, n, l);
                return p != null ? new string(p) : null;
            }
        }
    }
}
