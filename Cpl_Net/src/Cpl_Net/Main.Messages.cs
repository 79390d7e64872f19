using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Cpl_Net
{
    public partial class Main
    {
        //! The message id in the current language; def where the message table holds none.
        public static string getMsg(string id, string def)
        {
            return getMsg(id, def, null);
        }

        //! The message id in a language (null or "-1": the current one); def where there is none.
        public static unsafe string getMsg(string id, string def, string lang)
        {
            fixed (char* i = id)
            fixed (char* d = def)
            fixed (char* l = lang)
            {
                char* p = cpl_msg(i, d, l);
                return p != null ? new string(p) : null;
            }
        }

        //! Name (Bezeichnung) of a label in the current language; the label where there is none.
        public static string bezGet(string label)
        {
            return bezGet(label, null);
        }

        //! Name (Bezeichnung) of a label in a language ("-1": the current one).
        public static string bezGet(string lbl, string lang)
        {
            return label("BEZ", lbl, lang);
        }

        //! Name of a cut in a language ("-1": the current one); the cut where there is none.
        internal static string cutBez(string cut, string lang)
        {
            return label("CUT", cut, lang);
        }

        //! Display text of a label: its message where it is a message id, else the label.
        public static string dLabel(string label)
        {
            return dLabel(label, null);
        }

        public static string dLabel(string label, string lang)
        {
            return getMsg(label, label, lang);
        }

        //! Label of an object: its LABEL as a name, else the label of its type; "" where it has neither.
        public static string objLabel(DataItem gen)
        {
            return objLabel(gen, null);
        }

        public static string objLabel(DataItem gen, string lang)
        {
            string s = "";

            if (gen == null)
                return "";
            if ((gen.get("LABEL", ref s) || gen.get(new object[] { "", "LABEL" }, ref s)) && s.Length > 0)
                return bezGet(s, lang);
            if ((gen.get("TYPE", ref s) || gen.get(new object[] { "", "TYPE" }, ref s)) && s.Length > 0)
                return objTypeLabel(s, lang);
            return "";
        }

        /// <summary>
        /// Label of the library object of an entity: its LABEL as a name, else its NAME, else its
        /// dictionary name; "" where it has none.
        /// </summary>
        public static string lobjLabel(Ename e)
        {
            return lobjLabel(e, null);
        }

        public static string lobjLabel(Ename e, string lang)
        {
            string s = "";
            DtaFilePointer fp = e != null ? DtaFilePointer.open(DtaType.kEntity, DtaFilePointer.kRead, e, null) : null;

            if (fp != null)
            {
                bool ok = fp.get(new object[] { "", "LABEL" }, ref s) && s.Length > 0;
                if (ok)
                    s = bezGet(s, lang);
                else if (!(fp.get(new object[] { "", "NAME" }, ref s) && s.Length > 0))
                    s = "";
                DtaFilePointer.close(ref fp);
                if (s.Length > 0)
                    return s;
            }
            return e != null ? objDictName(e, false) ?? "" : "";
        }

        /// <summary>
        /// Key of an object: the first level parts of its TYPE, SUBTYPE, SYS and PROD, joined by
        /// "/"; null for no object.
        /// </summary>
        public static unsafe string objKey(DataItem gen, int level)
        {
            if (gen == null)
                return null;

            char* p = cpl_obj_key(gen.data(), level);
            return p != null ? new string(p) : null;
        }

        //! Name of a dictionary object (full: the library key as stored); null where e names none.
        public static unsafe string objDictName(Ename e, bool full)
        {
            if (e == null)
                return null;

            long* en = stackalloc long[2];
            en[0] = e.Low;
            en[1] = e.High;
            char* p = cpl_obj_dict_name(en, full);
            return p != null ? new string(p) : null;
        }

        //! Text (LABEL, REM, USE, ...) of a norm part in a language; "" where it has none.
        public static unsafe string normMsgTxt(DataItem gen, string key, string lang)
        {
            if (gen == null)
                return "";

            char* p;
            fixed (char* k = key)
                p = cpl_norm_txt(gen.data(), k);
            return p != null ? dLabel(new string(p), lang) : "";
        }

        //! Label of a node of the norm tree, given by its path.
        public static unsafe string normTreeTxt(string[] path)
        {
            return new string(cpl_norm_tree_txt(path, null));
        }

        /// <summary>
        /// Display text of a norm object: the labels of the tree nodes on its path, separated by
        /// dsp (a blank where dsp is empty).
        /// </summary>
        public static string normObjDsp(string[] path, string dsp)
        {
            List<string> txt = new List<string>();

            if (path == null)
                return "";
            for (int i = 1; i <= path.Length; i++)
            {
                string[] sub = new string[i];
                Array.Copy(path, sub, i);
                txt.Add(normTreeTxt(sub));
            }
            return string.Join(string.IsNullOrEmpty(dsp) ? " " : dsp, txt.ToArray());
        }

        //! Leader texts with each line trimmed and empty lines left out.
        public static string[] ldrTxtNrm(string[] lst)
        {
            List<string> res = new List<string>();

            if (lst != null)
                foreach (string s in lst)
                    if (s != null && s.Trim().Length > 0)
                        res.Add(s.Trim());
            return res.ToArray();
        }

        //! DIN/ISO designation of a norm part ("DIN 74").
        public static unsafe string normDinIso(DataItem gen)
        {
            return gen != null ? new string(cpl_norm_din_iso(gen.data())) : "";
        }

        //! Nominal size of a norm part: its ND with its NDX.
        public static unsafe string normNdNdx(DataItem gen)
        {
            return gen != null ? new string(cpl_norm_nd_ndx(gen.data())) : "";
        }
    }
}
