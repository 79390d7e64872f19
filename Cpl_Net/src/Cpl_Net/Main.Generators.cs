using System;

namespace Cpl_Net
{
    public partial class Main
    {
        /// <summary>
        /// The generator of one part of a drill ("DRILL", "TOP" or "BOT").
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe DataItem drillGen1(DataItem drill, string part)
        {
            return drill == null ? null : new DataItem(cpl_drill_gen1(drill.data(), part));
        }

        /// <summary>
        /// A diameter of the drill norm type for the size, with a fit ("" for the nominal one).
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static double drillDiameter(string type, string size, string fit)
        {
            return cpl_drill_diameter(type, size, fit);
        }

        /// <summary>
        /// The sizes of a drill norm type.
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static object[] drillNdLst(string type)
        {
            return cpl_drill_nd_lst(type);
        }

        /// <summary>
        /// The drill norm data of a size, or null.
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe DataItem drillNdSearch(string nd)
        {
            CCplDataItem* p = cpl_drill_nd_search(nd);
            return p == null ? null : new DataItem(p);
        }

        /// <summary>
        /// The norm data at a path of the norm tree, or null.
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe DataItem normGet(object[] path)
        {
            using (DataKey k = DataKey.from(path))
            {
                CCplDataItem* p = cpl_norm_get(k.data());
                return p == null ? null : new DataItem(p);
            }
        }

        /// <summary>
        /// The norm generator data for an object stack.
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe DataItem normGenFromStack(string[] stack)
        {
            return new DataItem(cpl_norm_gen_from_stack(stack));
        }

        /// <summary>
        /// Search a size in norm data; nd is set where found.
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe bool normNdSearch(ref string nd, DataItem data, string key)
        {
            return data != null && cpl_norm_nd_search(ref nd, data.data(), key);
        }

        /// <summary>
        /// Release a norm object the core keeps (the stand-in keeps none).
        /// </summary>
        public static void normObjRelease(DataItem norm)
        {
        }

        /// <summary>
        /// The object stack of a norm object.
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe bool normObjStack(DataItem obj, ref string[] stack)
        {
            return obj != null && cpl_norm_obj_stack(obj.data(), ref stack);
        }

        /// <summary>
        /// Whether a norm object is a scord, with its stack.
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe bool normScordp(DataItem obj, ref string[] stack)
        {
            return obj != null && cpl_norm_scordp(obj.data(), ref stack);
        }

        /// <summary>
        /// The stacks of the scords of a norm object.
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe bool normScordStacks(DataItem obj, ref string[][] stacks)
        {
            return obj != null && cpl_norm_scord_stacks(obj.data(), ref stacks);
        }

        /// <summary>
        /// The pipe data at a key path, or null.
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe DataItem pipeGet(object key)
        {
            using (DataKey k = DataKey.from(key))
            {
                CCplDataItem* p = cpl_pipe_get(k.data());
                return p == null ? null : new DataItem(p);
            }
        }

        /// <summary>
        /// The names in the pipe data at a key path.
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe object[] pipeDir(object key)
        {
            using (DataKey k = DataKey.from(key))
                return cpl_pipe_dir(k.data());
        }

        public static DataItem panelFoGen(string mat, double d)
        {
            return panelFoGen(mat, d, null);
        }

        /// <summary>
        /// The generator of a foil layer of material mat and thickness d.
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe DataItem panelFoGen(string mat, double d, string label)
        {
            return new DataItem(cpl_panel_fo_gen(mat, d, label));
        }

        /// <summary>
        /// The data of the seal \p source regenerated for the seal zone \p szr, the gaps
        /// \p ge1 and \p gd1 and the second zone \p szr2, as a new object data pointer.
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe DtaFilePointer panelSeal(ref string source, double szr, double ge1, double gd1, double szr2)
        {
            return new DtaFilePointer(cpl_panel_seal(source, szr, ge1, gd1, szr2));
        }

        /// <summary>
        /// The generator of a sheet metal layer of material mat and thickness d.
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe DataItem panelBlechGen(string mat, double d)
        {
            return new DataItem(cpl_panel_blech_gen(mat, d));
        }

        /// <summary>
        /// The generator of an insulation layer of thickness d.
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe DataItem panelDmGen(double d, string label)
        {
            return new DataItem(cpl_panel_dm_gen(d, label));
        }

        /// <summary>
        /// The thickness of a sheet generator.
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe bool sheetCsD0(ref double d, DataItem gen)
        {
            return gen != null && cpl_sheet_cs_d0(ref d, gen.data());
        }

        /// <summary>
        /// The bending radius of a sheet generator.
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe bool sheetCsR0(ref double r, DataItem gen)
        {
            return gen != null && cpl_sheet_cs_r0(ref r, gen.data());
        }

        /// <summary>
        /// The material of a sheet generator.
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe string sheetCsMat0(DataItem gen)
        {
            return gen == null ? "" : cpl_sheet_cs_mat0(gen.data());
        }

        /// <summary>
        /// Initialise the front settings.
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static void frontInit()
        {
            cpl_front_init();
        }

        /// <summary>
        /// The settings of a leader subtype of an application.
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe DataItem ldrSubtypeInit(string type, string appl)
        {
            return new DataItem(cpl_ldr_subtype_init(type, appl));
        }

        /// <summary>
        /// The outline settings start from gen for the outline dialog; gen becomes their copy.
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe void OutlineInit(ref DataItem gen)
        {
            if (gen == null)
                gen = new DataItem();
            cpl_outline_init(gen.data());
        }

        /// <summary>
        /// Calculate an element: calc gets the result data, vl3ex its geometry.
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe void elemCalc(DataItem data, ref DataItem calc, ref Vertex3ArrayEx vl3ex)
        {
            if (calc == null)
                calc = new DataItem();
            if (vl3ex == null)
                vl3ex = new Vertex3ArrayEx();
            cpl_elem_calc(data == null ? null : data.data(), calc.data(), vl3ex.op_Implicit());
        }

        /// <summary>
        /// The geometry of the last element calculation; false where there was none.
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe bool elemCalcGet(ref Vertex3ArrayEx vl3ex)
        {
            if (vl3ex == null)
                vl3ex = new Vertex3ArrayEx();
            return cpl_elem_calc_get(vl3ex.op_Implicit());
        }

        /// <summary>
        /// Calculate a grid object in place.
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe bool gridCalc(DtaFilePointer obj)
        {
            return obj != null && cpl_grid_calc(obj.data());
        }

        /// <summary>
        /// The contours of regions (their VL entries).
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe Vertex2Array regionVll(DataItem regs)
        {
            Vertex2Array res = new Vertex2Array();
            cpl_region_vll(regs == null ? null : regs.data(), res.data());
            return res;
        }
    }
}
