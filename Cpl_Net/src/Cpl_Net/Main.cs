/*
 * Exposes the native library as static helpers: shorthand overloads fill in default trailing
 * arguments, and wrappers pass the native pointers of managed objects obtained through data().
 * Many wrappers check their managed arguments for null before crossing into native code. Results
 * come back in one of three ways: wrapped directly around the returned pointer, copied into a
 * fresh DataItem with cpl_mat_struct_copy, or built by cpl_mat_struct_init inside a newly
 * allocated 64-byte native block. Copying wrappers and those that test the returned pointer give
 * null for a null native result, while the others wrap whatever pointer they receive. Purely
 * managed helpers cover bit flags, angle and bulge conversion, list rotation and unique insertion.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Cpl_Net
{
    public partial class Main
    {
        /// <summary>
        /// Component indices 0 to 3 for X, Y, Z and T.
        /// </summary>
        public static int IndexX = 0;
        public static int IndexY = 1;
        public static int IndexZ = 2;
        public static int IndexT = 3;

        public static int kRegOptionVolatile = 0x00000001;
        /// <summary>
        /// These decimal values equal the Windows registry access masks KEY_READ (0x20019) and
        /// KEY_WRITE (0x20006).
        /// </summary>
        public static int kRegRead = 131097;
        public static int kRegWrite = 131078;

        public static bool cplRtoS(ref string res, double val, lFormat fmt, int prec)
        {
            // This and the next two shorthands fill the last argument with false, true and 0
            // respectively.
            return cplRtoS(ref res, val, fmt, prec, false);
        }

        public static Ename dictObj(string[] keyl)
        {
            return dictObj(keyl, true);
        }

        public static bool fileDir(ref string[] lst, string mask)
        {
            return fileDir(ref lst, mask, 0);
        }

        /// <summary>
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe bool lstAssocEqual(DataItem data1, DataItem data2)
        {
            // Two nulls are equal and a single null is unequal, both decided without native code;
            // only when both items exist are their pointers passed through cpl_data_item_ref and
            // compared by cpl_lst_assoc_equal.
            return data1 == null ? data2 == null ? true : false : data2 == null ? false : cpl_lst_assoc_equal(cpl_data_item_ref(data1.data()), cpl_data_item_ref(data2.data()));
        }

        /// <summary>
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static int precision(int prec, lUnit unit, lFormat format)
        {
            // Enum-to-enum casts keep the numeric value, so lUnit and lFormat must use the same
            // numbering as Cpl.lUnit and Cpl.lFormat.
            return cpl_precision(prec, (Cpl.lUnit)unit, (Cpl.lFormat)format);
        }

        /// <summary>
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static lUnit acadUnitGet()
        {
            return (lUnit)acad_unit_get();
        }

        /// <summary>
        /// Returns the drawing unit; an undefined unit is set to millimeters.
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static lUnit acad_insunit()
        {
            lUnit u = (lUnit)acad_unit_get();
            // Writing the unit back is a side effect, so after this call acadUnitGet also reports
            // millimetres instead of undefined.
            if (u == lUnit.kUnitsUndefined)
            {
                u = lUnit.kUnitsMillimeters;
                acad_unit_set((Cpl.lUnit)((int)u));
            }
            return u;
        }
        /// <summary>
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static string[] acadUnits()
        {
            string[] unit = null;

            // unit starts as null, so the caller gets null unless acad_dimlunit_list assigns it
            // through the ref; acad_unit_list(0) supplies its second argument.
            acad_dimlunit_list(ref unit, acad_unit_list(0));
            return unit;
        }

        /// <summary>
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static bool acad_unit_imperial(lUnit unit)
        {
            return cpl_acad_unit_imperial((Cpl.lUnit)unit);
        }
        /// <summary>
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static bool acad_unit4_scale(double val, double prec, ref double res)
        {
            double u = acad_unit4_scale(val, prec);

            // double.MaxValue from the native call marks failure; in that case res keeps its
            // previous value and false is returned.
            if (u == double.MaxValue)
                return false;

            res = u;
            return true;
        }

        public static unsafe string acad_unit_sh(lUnit n)
        {
            char* p = cpl_unit_sh((Cpl.lUnit)n);
            // A null native pointer gives null, not an empty string; otherwise characters are read
            // up to the terminating zero char.
            return p != null ? new string(p) : null;
        }

        public static void delBits(ref int flag, int bit)
        {
            // Clears every bit that is set in bit: flag 0b1111 with bit 0b0101 becomes 0b1010.
            flag &= ~bit;
        }
        public static void delBits(ref uint flag, int bit)
        {
            flag &= (uint)~bit;
        }

        public static void setBits(ref int flag, int bit)
        {
            // Sets every bit that is set in bit: flag 0b1000 with bit 0b0011 becomes 0b1011.
            flag |= bit;
        }
        public static void setBits(ref uint flag, int bit)
        {
            flag |= (uint)bit;
        }

        public static bool cfgGet(object key, ref object val)
        {
            int ival = 0;
            double dval = 0.0;
            string sval = null;

            // A null key or val returns false, and so does any type other than string, int or
            // double, such as long; val then stays unchanged.
            if (key == null || val == null)
                return false;

            bool result = false;

            // The runtime type of the incoming val only chooses which typed overload is called: a
            // boxed 0 reads an int and 0.0 reads a double. On success val is replaced by the value
            // read.
            if (val.GetType() == typeof(string))
            {
                result = cfgGet(key, ref sval);
                if (result)
                    val = sval;
            }
            else if (val.GetType() == typeof(int))
            {
                result = cfgGet(key, ref ival);
                if (result)
                    val = ival;
            }
            else if (val.GetType() == typeof(double))
            {
                result = cfgGet(key, ref dval);
                if (result)
                    val = dval;
            }
            return result;
        }
        public static bool cfgGet(object key, ref int? val)
        {
            bool result;
            int ival = 0;

            result = cfgGet(key, ref ival);
            // val keeps whatever it held, even null, when the int read fails.
            if (result)
            {
                int? ival2 = ival;
                val = ival2;
            }
            return result;
        }
        public static bool cfgGet(object key, ref double? val)
        {
            bool result;
            double dval = 0.0;

            result = cfgGet(key, ref dval);
            // As with the int? form, val is left unchanged when the double read fails.
            if (result)
            {
                double? dval2 = dval;
                val = dval2;
            }
            return result;
        }

        public static ArrayList gVlExtmax(VertexArray vl)
        {
            // The extent shorthands below pass 0 as the second argument, which is the rot
            // parameter for the X and Y variants.
            return gVlExtmax(vl, 0);
        }

        public static ArrayList gVllExtmax(Vertex2Array vll)
        {
            return gVllExtmax(vll, 0);
        }

        public static double gVlExtmaxX(VertexArray vl)
        {
            return gVlExtmaxX(vl, 0);
        }
        /// <summary>
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static double gVlExtmaxX(VertexArray vl, double rot)
        {
            return cpl_g_vl_extmax_x(vl, rot);
        }

        public static double gVlExtmaxY(VertexArray vl)
        {
            return gVlExtmaxY(vl, 0);
        }
        /// <summary>
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static double gVlExtmaxY(VertexArray vl, double rot)
        {
            return cpl_g_vl_extmax_y(vl, rot);
        }

        /// <summary>
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe void g2d(ref VertexArray vl)
        {
            // Acts on the native data behind vl; the ref itself is never reassigned, and the same
            // holds for the Vertex2Array overload.
            cpl_g_2d(vl.data());
        }
        public static unsafe void g2d(ref Vertex2Array vll)
        {
            cpl_g_2d(vll.data());
        }

        public static void appendUniq(ref ArrayList arr, object item)
        {
            // Contains compares with Equals, so Ename items match by Low and High rather than by
            // reference. A null list or item is silently ignored.
            if (arr != null && item != null && !arr.Contains(item))
            {
                arr.Add(item);
            }
        }

        public static void consUniq(ref ArrayList arr, object item)
        {
            if (arr != null && item != null && !arr.Contains(item))
            {
                // Follows the same rules as appendUniq but inserts at the front: [b, c] plus a
                // gives [a, b, c].
                arr.Insert(0, item);
            }
        }

        public static bool lstRot(ref double[] lst, int i)
        {
            int n;
            double[] x;

            double[] lst2;
            int n2 = lst.Length;

            n = n2;
            // Lists with fewer than two elements, or i == 0, are left alone and return false. Any
            // other i returns true, even a multiple of the length, which leaves the order
            // unchanged.
            if (n >= 2 && i != 0)
            {
                x = new double[n2];
                // The copy is needed because lst is overwritten while being read, and reading in
                // place would pick up already moved values.
                lst.CopyTo(x, 0);

                lst2 = lst;
                // Rotates left by i in the caller's own array. The double modulo keeps negative i
                // in range: with n=4 and i=-1, index 0 reads ((0-1)%4+4)%4 = 3, so [a,b,c,d]
                // becomes [d,a,b,c], while i=1 gives [b,c,d,a].
                for (int index = 0; index < n; ++index)
                    lst2[index] = x[((index + i) % n + n) % n];

                return true;
            }
            return false;
        }

        public static double disTance(Point3d p1, Point3d p2)
        {
            return p1.distanceTo(p2);
        }

        /// <summary>
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe void gVllExToVll(ref Vertex2Array vll, ref Vertex2ArrayEx vllex)
        {
            cplVllExToVll(vll.data(), vllex.data());
        }

        public static Vertex2Array gVlPunch(VertexArray vl1, VertexArray vl)
        {
            // The flag defaults to false here, as it does for gVlNormal and gVlPunchReg.
            return gVlPunch(vl1, vl, false);
        }

        /// <summary>
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe bool gVlOutl(VertexArray vl, ref VertexArray outs, ref Vertex2Array subs)
        {
            // Any null argument yields false with no native call; outs and subs are passed as
            // native pointers, and the refs are not reassigned.
            return vl != null && outs != null && subs != null ? cpl_g_vl_outl(vl.data(), outs.data(), subs.data()) : false;
        }

        public static VertexArray gVlNormal(VertexArray vl)
        {
            return gVlNormal(vl, false);
        }

        public static Vertex2Array gVlPunchReg(VertexArray vl, Vertex2Array vll)
        {
            return gVlPunchReg(vl, vll, false);
        }

        public static Vertex2Array gVlThick(VertexArray vl, double d)
        {
            // Unlike the punch and normal shorthands, gVlThick defaults its flag to true.
            return gVlThick(vl, d, true);
        }

        public static ArrayList gPlExtmax(Point3dArray pl)
        {
            return gPlExtmax(pl, 0);
        }

        /// <summary>
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe DataItem gRegStatik(Vertex2Array reg)
        {
            // A null or zero-length region returns null without calling native code, and so does a
            // null native result.
            if (reg != null && reg.len() != 0)
            {
                CCplDataItem* p = cpl_g_reg_statik(reg.data());
                return p != null ? new DataItem(p) : null;
            }
            return null;
        }

        public static double gAngBulg(double a)
        {
            // Bulge equals the tangent of a quarter of the angle: a = π gives tan(π/4) = 1.
            return Math.Tan(a * .25);
        }

        public static double gBulgAng(double a)
        {
            // Inverts gAngBulg: bulge 1 gives 4·atan(1) = π.
            return Math.Atan(a) * 4.0;
        }

        /// <summary>
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static double gAng(double a)
        {
            return cpl_g_ang(a);
        }

        /// <summary>
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static int gVxOktant(Vertex vx)
        {
            // The octant comes from the angle of the direction from vx.StartPoint to vx.EndPoint.
            return g_oktant(angle(vx.StartPoint, vx.EndPoint));
        }

        /// <summary>
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static int gOktant(double w)
        {
            return g_oktant(w);
        }

        public static double gSecLen(double r, double a)
        {
            return g_sec_len(r, a);
        }

        public static double gRad(double ang)
        {
            // Degrees to radians: 180 gives π.
            return ang * Math.PI / 180.0;
        }

        public static double gDeg(double ang)
        {
            // Radians to degrees: π/2 gives 90.
            return ang * 180.0 / Math.PI;
        }

        public static bool text_to_regl(DataItem obj, ref Vertex3Array regl)
        {
            // The last argument defaults to 20.
            return text_to_regl(obj, ref regl, 20);
        }

        /// <summary>
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe bool objGen(ref DataItem pGen)
        {
            // Behaves like objGen(ref pGen, 0); a null pGen returns false without a native call.
            return pGen != null && cpl_obj_gen(pGen.data(), 0);
        }
        public static unsafe bool objGen(ref DataItem pGen, int reset)
        {
            return pGen != null && cpl_obj_gen(pGen.data(), reset);
        }

        /// <summary>
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe bool objGenReduce(ref DataItem pGen)
        {
            // A null pGen returns false before cpl_obj_gen_reduce runs, and objGenReduce1 follows
            // the same rule.
            return pGen != null && cpl_obj_gen_reduce(pGen.data());
        }
        public static unsafe bool objGenReduce1(ref DataItem pGen)
        {
            return pGen != null && cpl_obj_gen_reduce1(pGen.data());

        }

        /// <summary>
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe DataItem matObjLayerInit(DataItem pGen)
        {
            // A null pGen and a null native result both give null.
            if (pGen == null)
                return null;

            DataItem res;
            CCplDataItem* pItem = cpl_mat_obj_layer_init(pGen.data());
            if (pItem == null)
                return null;

            // The native result is copied into a new DataItem with cpl_mat_struct_copy instead of
            // being wrapped directly.
            res = new DataItem();
            cpl_mat_struct_copy(res.data(), pItem);
            return res;
        }

        /// <summary>
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe int objTxtBit(DataItem pGen, bool all)
        {
            // pGen must not be null, because data() is called on it without a check; the same
            // applies to the overload below, which passes all = false.
            return cpl_obj_txt_bit(pGen.data(), all);
        }
        public static unsafe int objTxtBit(DataItem pGen)
        {
            return cpl_obj_txt_bit(pGen.data(), false);
        }

        public static bool objTxtGen(ref string[] res, DataItem pGen, Enum lunits, bool full)
        {
            // Each shorthand here passes the string "-1" as its last argument, and the
            // two-argument form also passes lFormat.kDecimal as lunits with full = false.
            return objTxtGen(ref res, pGen, lunits, full, "-1");
        }
        public static bool objTxtGen(ref string[] res, DataItem pGen, Enum lunits)
        {
            return objTxtGen(ref res, pGen, lunits, false, "-1");
        }
        public static bool objTxtGen(ref string[] res, DataItem pGen)
        {
            return objTxtGen(ref res, pGen, lFormat.kDecimal, false, "-1");
        }

        public static string objTypeLabel(string typ)
        {
            // objTypeBez and matBez below also pass "-1" as the second argument.
            return objTypeLabel(typ, "-1");
        }

        public static string objTypeBez(string type)
        {
            return objTypeBez(type, "-1");
        }

        public static string matBez(string mat)
        {
            return matBez(mat, "-1");
        }

        /// <summary>
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe DataItem matObjHatchInit(DataItem pGen)
        {
            // Uses the same null checks and copy step as matObjLayerInit.
            if (pGen == null)
                return null;

            DataItem res;
            CCplDataItem* pItem = cpl_mat_obj_hatch_init(pGen.data());
            if (pItem == null)
                return null;

            res = new DataItem();
            cpl_mat_struct_copy(res.data(), pItem);
            return res;
        }

        public static bool ateRefSearch(ref DataItem refData, string type)
        {
            // The flag defaults to false, and libDwgObjects below defaults its second argument to
            // null.
            return ateRefSearch(ref refData, type, false);
        }

        public static Dictionary<string, Ename> libDwgObjects(string libtype)
        {
            return libDwgObjects(libtype, null);
        }

        /// <summary>
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe DataItem axisInit()
        {

            // The item from cpl_axis_init is passed to cpl_mat_struct_init, which builds the
            // result inside the 64-byte block allocated next.
            CCplDataItem* p = cpl_axis_init();
            CCplDataItem* p2 = (CCplDataItem*)allocNativeMemory(64);
            bool memoryleak = true;

            try
            {
                // If the allocation fails, p is set to null and a DataItem around null is
                // returned, not null itself.
                if (p2 != null)
                {
                    p = cpl_mat_struct_init(p2, p);
                    memoryleak = false;
                }
                else
                {
                    p = null;
                    memoryleak = false;
                }
            }
            finally
            {
                // Both branches clear the flag, so p2 is freed here only when cpl_mat_struct_init
                // throws, and the exception still propagates.
                if (memoryleak)
                    freeNativeMemory(p2);
            }
            return new DataItem(p);
        }

        /// <summary>
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe DtaFilePointer barCalc(DtaFilePointer pObjFp, DtaFilePointer pParmFp)
        {
            if (pObjFp != null && pParmFp != null)
            {
                // Both file pointers must be non-null; a null native result maps to null.
                CCplDtaFilePointer* p = cpl_bar_calc(pObjFp.data(), pParmFp.data());
                return p != null ? new DtaFilePointer(p) : null;
            }
            return null;
        }

        /// <summary>
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe bool barExchgp(DtaFilePointer pObjFp)
        {
            // A null pObjFp gives false without a native call, and the other bar predicates below
            // behave the same way.
            return pObjFp != null && cpl_bar_exchgp(pObjFp.data());
        }

        /// <summary>
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe bool barGlazingp(DtaFilePointer pObjFp)
        {
            return pObjFp != null && cpl_bar_glazingp(pObjFp.data());
        }

        /// <summary>
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe DtaFilePointer barParm0(DtaFilePointer pObjFp)
        {
            if (pObjFp == null)
                return null;

            CCplDtaFilePointer* pItem = cpl_bar_parm0(pObjFp.data());
            // A null native result gives null instead of a wrapper around null.
            return pItem == null ? null : new DtaFilePointer(pItem);
        }

        /// <summary>
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe bool barPlanangp(DtaFilePointer pObjFp)
        {
            return pObjFp != null && cpl_bar_planangp(pObjFp.data());
        }

        /// <summary>
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe bool barStrutp(DtaFilePointer pObjFp)
        {
            return pObjFp != null && cpl_bar_strutp(pObjFp.data());
        }

        /// <summary>
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe DataItem hzBlInit()
        {
            // Uses the same 64-byte allocate-and-init steps as axisInit, so failed allocation
            // gives a DataItem around null.
            CCplDataItem* p = cpl_hz_bl_init();
            CCplDataItem* p2 = (CCplDataItem*)allocNativeMemory(64);
            bool memoryleak = true;

            try
            {
                if (p2 != null)
                {
                    p = cpl_mat_struct_init(p2, p);
                    memoryleak = false;
                }
                else
                {
                    p = null;
                    memoryleak = false;
                }
            }
            finally
            {
                if (memoryleak)
                    freeNativeMemory(p2);
            }
            return new DataItem(p);
        }

        /// <summary>
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe bool objBuildGen(ref DataItem gen)
        {
            return gen != null && cpl_obj_build_gen(gen.data());
        }

        /// <summary>
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe DataItem dmInit()
        {
            // Follows the axisInit pattern with the item from cpl_dm_init.
            CCplDataItem* p = cpl_dm_init();
            CCplDataItem* p2 = (CCplDataItem*)allocNativeMemory(64);
            bool memoryleak = true;

            try
            {
                if (p2 != null)
                {
                    p = cpl_mat_struct_init(p2, p);
                    memoryleak = false;
                }
                else
                {
                    p = null;
                    memoryleak = false;
                }
            }
            finally
            {
                if (memoryleak)
                    freeNativeMemory(p2);
            }
            return new DataItem(p);
        }

        /// <summary>
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe DataItem hzDiInit()
        {
            // Follows the axisInit pattern with the item from cpl_hz_di_init.
            CCplDataItem* p = cpl_hz_di_init();
            CCplDataItem* p2 = (CCplDataItem*)allocNativeMemory(64);
            bool memoryleak = true;

            try
            {
                if (p2 != null)
                {
                    p = cpl_mat_struct_init(p2, p);
                    memoryleak = false;
                }
                else
                {
                    p = null;
                    memoryleak = false;
                }
            }
            finally
            {
                if (memoryleak)
                    freeNativeMemory(p2);
            }
            return new DataItem(p);
        }

        /// <summary>
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe DataItem drillNormData()
        {
            DataItem res;
            // Takes no arguments; a null native result gives null, and otherwise the result is
            // copied into a new DataItem.
            CCplDataItem* pItem = cpl_drill_norm_data();
            if (pItem == null)
                return null;

            res = new DataItem();
            cpl_mat_struct_copy(res.data(), pItem);
            return res;
        }

        /// <summary>
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe DataItem drillInit()
        {
            DataItem res;
            // Uses the same copy steps as drillNormData.
            CCplDataItem* pItem = cpl_drill_init();
            if (pItem == null)
                return null;

            res = new DataItem();
            cpl_mat_struct_copy(res.data(), pItem);
            return res;
        }

        /// <summary>
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe DataItem drillGen(DataItem pGen)
        {
            if (pGen == null)
                return null;

            // A null result returns null before it is copied, like the other copy-based
            // init methods.
            CCplDataItem* pItem = cpl_drill_gen(pGen.data());
            if (pItem == null)
                return null;

            DataItem res = new DataItem();
            cpl_mat_struct_copy(res.data(), pItem);
            return res;
        }

        /// <summary>
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe DataItem hzFoInit()
        {
            // Follows the axisInit pattern with the item from cpl_hz_fo_init.
            CCplDataItem* p = cpl_hz_fo_init();
            CCplDataItem* p2 = (CCplDataItem*)allocNativeMemory(64);
            bool memoryleak = true;

            try
            {
                if (p2 != null)
                {
                    p = cpl_mat_struct_init(p2, p);
                    memoryleak = false;
                }
                else
                {
                    p = null;
                    memoryleak = false;
                }
            }
            finally
            {
                if (memoryleak)
                    freeNativeMemory(p2);
            }
            return new DataItem(p);
        }

        /// <summary>
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe DataItem frontNamesMap()
        {
            // Follows the axisInit pattern, so failed allocation again yields a DataItem around
            // null.
            CCplDataItem* p = cpl_front_names_map();
            CCplDataItem* p2 = (CCplDataItem*)allocNativeMemory(64);
            bool memoryleak = true;

            try
            {
                if (p2 != null)
                {
                    p = cpl_mat_struct_init(p2, p);
                    memoryleak = false;
                }
                else
                {
                    p = null;
                    memoryleak = false;
                }
            }
            finally
            {
                if (memoryleak)
                    freeNativeMemory(p2);
            }
            return new DataItem(p);
        }

        /// <summary>
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe DataItem hzPrInit()
        {
            DataItem res;
            // Uses the copy pattern, which returns null for a null native result.
            CCplDataItem* pItem = cpl_hz_pr_init();
            if (pItem == null)
                return null;

            res = new DataItem();
            cpl_mat_struct_copy(res.data(), pItem);
            return res;
        }

        /// <summary>
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe DataItem hzKlInit()
        {
            // Follows the axisInit pattern with the item from cpl_hz_kl_init.
            CCplDataItem* p = cpl_hz_kl_init();
            CCplDataItem* p2 = (CCplDataItem*)allocNativeMemory(64);
            bool memoryleak = true;

            try
            {
                if (p2 != null)
                {
                    p = cpl_mat_struct_init(p2, p);
                    memoryleak = false;
                }
                else
                {
                    p = null;
                    memoryleak = false;
                }
            }
            finally
            {
                if (memoryleak)
                    freeNativeMemory(p2);
            }
            return new DataItem(p);
        }

        /// <summary>
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe DataItem ldrSubtypes()
        {
            CCplDataItem* p = null;
            CCplDataItem* p2 = (CCplDataItem*)allocNativeMemory(64);
            bool memoryleak = true;

            try
            {
                if (p2 != null)
                {
                    // Initialised from the list type tag rather than from an item returned by
                    // native code.
                    p = cpl_mat_struct_init(p2, CCplDataItem.type.kList);
                    memoryleak = false;
                }
                else
                {
                    p = null;
                    memoryleak = false;
                }
            }
            finally
            {
                if (memoryleak)
                    freeNativeMemory(p2);
            }

            // Runs after the try block, so it is also called with p null when the allocation
            // failed.
            cpl_cache_read(p);
            return new DataItem(p);
        }

        /// <summary>
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe DataItem normGen()
        {
            // Wraps the returned pointer directly, with no copy and no null check, as do
            // normGenInit and normTreeInit.
            return new DataItem(cpl_norm_gen());
        }

        /// <summary>
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe DataItem normGenInit(bool even)
        {
            return new DataItem(cpl_norm_gen_init(even));
        }

        /// <summary>
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe DataItem normTreeInit()
        {
            return new DataItem(cpl_norm_tree_init());
        }

        /// <summary>
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe DtaFilePointer panelSealData(DataItem gen, lUnit insunit0, lUnit insunit)
        {
            // Only gen is checked; the native result is wrapped even if it is null.
            return gen == null ? null : new DtaFilePointer(cpl_panel_seal_data(gen.data(), (Cpl.lUnit)insunit0, (Cpl.lUnit)insunit));
        }

        /// <summary>
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe DataItem scordInit(DtaFilePointer pItem0)
        {
            if (pItem0 == null)
                return null;

            DataItem res;
            // cpl_scord_init receives the result of cpl_cstruct_get on pItem0 with argument 0, not
            // pItem0 itself.
            CCplDataItem* pItem = cpl_scord_init(cpl_cstruct_get(pItem0.data(), 0));
            if (pItem == null)
                return null;

            res = new DataItem();
            cpl_mat_struct_copy(res.data(), pItem);
            return res;
        }

        /// <summary>
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe DataItem hzSiInit()
        {
            DataItem res;
            // Uses the copy pattern, giving null for a null native result.
            CCplDataItem* pItem = cpl_hz_si_init();
            if (pItem == null)
                return null;

            res = new DataItem();
            cpl_mat_struct_copy(res.data(), pItem);
            return res;
        }

        /// <summary>
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe DataItem wallInit(DtaFilePointer pDataFp)
        {
            // A null file pointer returns null before any native call or allocation; after that
            // the axisInit allocate-and-init steps apply.
            if (pDataFp == null)
                return null;

            CCplDataItem* p = cpl_wall_init(pDataFp.data());
            CCplDataItem* p2 = (CCplDataItem*)allocNativeMemory(64);
            bool memoryleak = true;

            try
            {
                if (p2 != null)
                {
                    p = cpl_mat_struct_init(p2, p);
                    memoryleak = false;
                }
                else
                {
                    p = null;
                    memoryleak = false;
                }
            }
            finally
            {
                if (memoryleak)
                    freeNativeMemory(p2);
            }
            return new DataItem(p);
        }

        /// <summary>
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe DataItem shellInit()
        {
            // Follows the axisInit pattern with the item from cpl_shell_init.
            CCplDataItem* p = cpl_shell_init();
            CCplDataItem* p2 = (CCplDataItem*)allocNativeMemory(64);
            bool memoryleak = true;

            try
            {
                if (p2 != null)
                {
                    p = cpl_mat_struct_init(p2, p);
                    memoryleak = false;
                }
                else
                {
                    p = null;
                    memoryleak = false;
                }
            }
            finally
            {
                if (memoryleak)
                    freeNativeMemory(p2);
            }
            return new DataItem(p);
        }

        /// <summary>
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe DtaFilePointer shellVll(DtaFilePointer pObjFp, DtaFilePointer pParmFp)
        {
            // Only pObjFp is checked, so pParmFp must be non-null because its data() is called;
            // the native result is wrapped even if null.
            return pObjFp == null ? null : new DtaFilePointer(cpl_shell_vll(pObjFp.data(), pParmFp.data()));
        }

        /// <summary>
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe DataItem wallCalc(DtaFilePointer pObjFp, DtaFilePointer pParmFp)
        {
            // Both arguments are checked, but the native result is wrapped without a null check.
            return pObjFp != null && pParmFp != null ? new DataItem(cpl_wall_calc(pObjFp.data(), pParmFp.data())) : null;
        }
    }
}
