using System;
using System.Runtime.InteropServices;

namespace Cpl_Net
{
    public partial class MatMgr
    {
        /// <summary>
        /// The table entry of a material as an item that shares it (made where make is set), or
        /// null; disposing it leaves the table.
        /// </summary>
        private unsafe DataItem prop(string name, bool make)
        {
            CCplDataItem* memory = (CCplDataItem*)Module1.@new(64ul);
            CCplDataItem* p;

            fixed (char* n = name)
                p = NativeModule.MatMgrProp(m_pMgr, n, memory, make);
            if (p == null)
            {
                Module1.delete((void*)memory);
                return null;
            }
            return new DataItem(p);
        }

        //! Label of a material in a language ("-1": the current one).
        public string matLabel(string mat, string lang)
        {
            return Main.matBez(mat, lang);
        }

        //! The material and its parent materials, nearest first.
        public unsafe string[] matPath(string mat)
        {
            fixed (char* m = mat)
                return NativeModule.MatMgrPath(m_pMgr, m);
        }

        /// <summary>
        /// Label of a cut in a language ("-1": the current one); full puts the cut's name before
        /// a label that differs from it.
        /// </summary>
        public string cutLabel(string cut, [MarshalAs(UnmanagedType.U1)] bool full, string lang)
        {
            string label = Main.cutBez(cut, lang);
            return full && label != cut ? cut + " " + label : label;
        }

        //! The names of the materials; all: every one, else those that are drawn.
        public unsafe void matDrawAll(ref string[] lst, [MarshalAs(UnmanagedType.U1)] bool all)
        {
            lst = NativeModule.MatMgrAll(m_pMgr, all);
        }

        /// <summary>
        /// Reads the properties of the material name into prop; false, prop unchanged, where the
        /// table has no entry for it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool propGet(string name, ref MatProp prop)
        {
            using (DataItem d = this.prop(name, false))
            {
                if (d == null)
                    return false;
                MatProp mp = prop ?? new MatProp();
                int form = (int)PropMode.kPropInherit;

                mp.name = name;
                d.get("TOP", ref mp.top);
                d.get("LABEL", ref mp.label);
                d.get("EDGE", ref mp.edge);
                d.get("BOTTOM", ref mp.BottomTexts);
                d.get("OMEGA", ref mp.omega);
                DataItem phys = d.get("PHYS");
                if (phys != null)
                    mp.phys = phys;
                d.get("DEC", ref mp.dec);
                d.get("ADEC", ref mp.adec);
                d.get("DIMZIN", ref mp.dimzin);
                d.get("DIMAZIN", ref mp.dimazin);
                d.get("RND", ref mp.rnd);
                d.get("ARND", ref mp.arnd);
                if (d.get("FORM", ref form))
                    mp.is_form = (PropMode)form;
                prop = mp;
                return true;
            }
        }

        /// <summary>
        /// Writes the properties into the table entry of the material prop.name (made where
        /// missing), kept in the store like any setting.
        /// </summary>
        public unsafe void propSet(MatProp prop)
        {
            using (DataItem d = this.prop(prop.name, true))
            {
                if (d == null)
                    return;
                d.set("TOP", prop.top);
                d.set("LABEL", prop.label);
                d.set("EDGE", prop.edge);
                d.set("BOTTOM", prop.BottomTexts);
                d.set("OMEGA", prop.omega);
                d.set("PHYS", prop.phys);
                d.set("DEC", prop.dec);
                d.set("ADEC", prop.adec);
                d.set("DIMZIN", prop.dimzin);
                d.set("DIMAZIN", prop.dimazin);
                d.set("RND", prop.rnd);
                d.set("ARND", prop.arnd);
                d.set("FORM", (int)prop.is_form);
            }
            NativeModule.MatMgrSave(m_pMgr);
        }
    }
}
