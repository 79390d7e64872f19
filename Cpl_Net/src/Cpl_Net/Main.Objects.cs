using System;
using System.Linq;

namespace Cpl_Net
{
    public partial class Main
    {
        private static unsafe Ename toEname(long* e)
        {
            Ename res = new Ename();
            res.Low = e[0];
            res.High = e[1];
            return res;
        }

        private static Ename[] toEnames(long[][] l)
        {
            return l == null ? null : l.Select(e => { Ename r = new Ename(); r.Low = e[0]; r.High = e[1]; return r; }).ToArray();
        }

        private static long[][] fromEnames(Ename[] l)
        {
            return l.Select(e => new long[] { e.Low, e.High }).ToArray();
        }

        //! The type of an entity into type; false, type unchanged, where the drawing has no such entity.
        public static unsafe bool objectType(Ename e, ref string type)
        {
            long* en = stackalloc long[2];
            en[0] = e.Low;
            en[1] = e.High;
            char* p = cpl_object_type(en);
            if (p == null)
                return false;
            type = new string(p);
            return true;
        }

        //! The entity names of the dictionary objects directly under a dictionary path.
        public static Ename[] objDictDir(string[] path)
        {
            return toEnames(cpl_obj_dict_dir(path));
        }

        //! The names of the entries directly under a dictionary.
        public static string[] dictDir(string dict)
        {
            return dictDir(new string[] { dict });
        }

        //! The names of the entries directly under a dictionary path.
        public static string[] dictDir(string[] path)
        {
            return cpl_dict_dir(path);
        }

        /// <summary>
        /// The xrecord at a dictionary path into e, made where create is set (a last part "*U"
        /// makes a new anonymous one); false, e unchanged, where there is none.
        /// </summary>
        public static unsafe bool dictXRec(ref Ename e, string[] path, bool create)
        {
            long* en = stackalloc long[2];

            if (!cpl_dict_xrec(en, path, create))
                return false;
            e = toEname(en);
            return true;
        }

        private static unsafe Ename buildObjUp(Ename e, string type)
        {
            long* en = stackalloc long[2];
            en[0] = e.Low;
            en[1] = e.High;
            return cpl_build_obj_up(en, type) ? toEname(en) : null;
        }

        //! The lot a build object is or belongs to; null where it belongs to none.
        public static Ename buildObjLot(Ename e)
        {
            return buildObjUp(e, "LOT");
        }

        //! The project a build object is or belongs to; null where it belongs to none.
        public static Ename buildObjProject(Ename e)
        {
            return buildObjUp(e, "PROJECT");
        }

        //! The positions a project has given out.
        public static unsafe string[] buildObjPositions(Ename prj)
        {
            long* en = stackalloc long[2];
            en[0] = prj.Low;
            en[1] = prj.High;
            return cpl_build_obj_positions(en);
        }

        //! The members of a build object into refs; false, refs unchanged, where it has none.
        public static unsafe bool buildObjRefs(Ename e, ref Ename[] refs)
        {
            long* en = stackalloc long[2];
            en[0] = e.Low;
            en[1] = e.High;
            long[][] l = cpl_build_obj_refs(en);
            if (l == null)
                return false;
            refs = toEnames(l);
            return true;
        }

        //! The objects reached from refs, build objects giving their members in turn; each once.
        public static Ename[] buildRefsTotal(Ename[] refs)
        {
            return toEnames(cpl_build_refs_total(fromEnames(refs)));
        }

        //! The keys of an object's library object; null where it has none.
        public static object[] lobjDir(DtaFilePointer fp)
        {
            return lobjDir(fp, null);
        }

        //! The keys under key in an object's library object; null where there are none.
        public static object[] lobjDir(DtaFilePointer fp, DataKey key)
        {
            object[] lst = null;
            return fp.lobjDir(key, ref lst) ? lst : null;
        }

        //! Whether a text is a library reference ("TYPE:name").
        public static bool lobjRefp(string s)
        {
            return cpl_lobj_refp(s);
        }

        //! Whether an entity has library object data.
        public static unsafe bool lobjRefp(Ename e)
        {
            long* en = stackalloc long[2];
            en[0] = e.Low;
            en[1] = e.High;
            return cpl_lobj_refp(en);
        }

        //! The reference of a library object of a type, by its folders and name.
        public static string libRef(string type, string[] folders)
        {
            return cpl_lib_ref(type, folders);
        }

        //! The reference of a catalogue object of a type, by its folders and name.
        public static string ateRef(string type, string[] folders)
        {
            return cpl_lib_ref(type, folders);
        }

        //! Whether a reference is to a library.
        public static bool libRefp(string s)
        {
            return cpl_lib_refp(s);
        }

        //! Whether a reference is to a catalogue (its type is a catalogue type).
        public static bool ateRefp(string s)
        {
            return cpl_ate_refp(s);
        }

        //! The catalogue types and their titles.
        public static unsafe DataItem atetypes()
        {
            return new DataItem(cpl_ate_types());
        }

        //! The half-product object types.
        public static string[] objHalfTypes()
        {
            return cpl_obj_half_types();
        }

        //! Whether the object picked for editing as type is sheared.
        public static unsafe bool isSheared(string type)
        {
            fixed (char* t = type)
                return cpl_is_sheared(t);
        }

        //! Whether a material has edges (its own setting, else its parents').
        public static unsafe bool matEdgeEnable(string mat)
        {
            fixed (char* m = mat)
                return cpl_mat_edge_enable(m);
        }

        //! The reversed form of a cut kind into cut; false, cut unchanged, where it has none.
        public static bool matCutRevers(ref string cut)
        {
            string r = cpl_mat_cut_revers(cut);
            if (r == null)
                return false;
            cut = r;
            return true;
        }

        //! The bars of a logistics element; null where it has none.
        public static unsafe DataItem logiElemBars(Ename e)
        {
            long* en = stackalloc long[2];
            en[0] = e.Low;
            en[1] = e.High;
            CCplDataItem* p = cpl_logi_elem_bars(en);
            return p != null ? new DataItem(p) : null;
        }
    }
}
