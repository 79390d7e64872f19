/*
 * Static helpers read and write element-field settings in the Main configuration tree, under
 * *ELEM* for per-field data and *CYSATOR_ELEM* (always with the ELEVATION style here) for
 * per-object defaults. Axis helpers compare a field's axes by ANGLE and by DIVIDE, a fraction
 * along the field, to find colinear twins, and then spread the axes along a length, writing DIVIDE
 * and OFFSET back. Other helpers check whether the B/FB or cut values of a field are uniform, and
 * build one field's data, flattening compound fields from their sub-fields.
 * cysator_elem_param_congenial copies the selected field's numeric values into the FIELD0 defaults
 * of congenial objects and into every field using those objects. It uses cysator_elem_cogenial_lst
 * to find those objects and cpl_elem_init_value to scale preset numbers to the drawing unit.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Cpl_Net;
using acadLib;

namespace SolriNia.Dialoge
{
    public partial class CysatorElemDlg : SolriNia.Basics.CplForm 
    {
        // 和某一方向重合的孪生方向
        public static string[] cpl_elem_axis_colinear(DataItem obj, string cfield, string axis)
         {
             // A null item yields an empty array, never null, so callers can loop over the result
             // directly.
             if (obj == null)
                 return new string[] { };

             double? angle = new double?();
             object div = "";

             // If the reference axis has no ANGLE, angle stays null, the matching block below is
             // skipped for every candidate, and the result is empty.
             obj.get(new object[] { "FIELD", cfield, "AXIS", axis, "ANGLE" }, ref angle);

             div = "";
             // DIVIDE is first read with a string holder and, if that fails, with a double holder;
             // when both reads fail div is null and no candidate can pass the length test.
             if (!obj.get(new object[] { "FIELD", cfield, "AXIS", axis, "DIVIDE" }, ref div))
             {
                 div = 0.0d;
                 if (!obj.get(new object[] { "FIELD", cfield, "AXIS", axis, "DIVIDE" }, ref div))
                     div = null;
             }

             if (div != null)
             {
                 // Normalizes DIVIDE to a fraction: a double is kept, CC becomes 0.5, CL 0.0, CR
                 // 1.0, and any other string 0.5. Example: "CR" gives 1.0.
                 if (div.GetType() == typeof(double))
                     div = div;
                 else if (div.GetType() == typeof(string) && (string)div == "CC")
                     div = 0.5d;
                 else if (div.GetType() == typeof(string) && (string)div == "CL")
                     div = 0.0d;
                 else if (div.GetType() == typeof(string) && (string)div == "CR")
                     div = 1.0d;
                 else
                     div = 0.5d;
             }

             DataItem field = null;
             DataKey field_key = new DataKey();
             // This key addresses the AXIS node of the field, whose child keys are the names of
             // all axes to test.
             field_key.set(new object[] { "FIELD", cfield, "AXIS" });

             field = null;
             if (obj != null)
                 field = obj.get(field_key);

             object[] field_key_list = new object[] { };
             if (field != null)
                 field.getKeyList(ref field_key_list);

             // The empty key is dropped so that only named axes are tested.
             field_key_list = CplArray.Remove<object>(field_key_list, "");

             object is_div = "";
             string[] colin_lst = new string[] { };

             // Every axis is tested, including the reference axis itself.
             foreach (string akey in field_key_list)
             {
                 double? adangle = new double?();
                 obj.get(new object[] { "FIELD", cfield, "AXIS", akey, "ANGLE" }, ref adangle);

                 is_div = "";

                 // The candidate's DIVIDE goes through the same string-then-double read and the
                 // same normalization as the reference axis.
                 if (!obj.get(new object[] { "FIELD", cfield, "AXIS", akey, "DIVIDE" }, ref is_div))
                 {
                     is_div = 0.0d;
                     if (!obj.get(new object[] { "FIELD", cfield, "AXIS", akey, "DIVIDE" }, ref is_div))
                         is_div = null;
                 }

                 if (is_div != null)
                 {
                     if (is_div.GetType() == typeof(double))
                         is_div = is_div;
                     else if (is_div.GetType() == typeof(string) && (string)is_div == "CC")
                         is_div = 0.5d;
                     else if (is_div.GetType() == typeof(string) && (string)is_div == "CL")
                         is_div = 0.0d;
                     else if (is_div.GetType() == typeof(string) && (string)is_div == "CR")
                         is_div = 1.0d;
                     else
                         is_div = 0.5d;
                 }

                 bool f_colin = false;
                 bool f_angle = false;
                 bool f_length = false;
                 int int_val = 1;

                 // not_div is true when ISDIV is missing or nonzero. Only a stored ISDIV of 0
                 // makes a different axis fail the colinear flag.
                 bool not_div = !obj.get(new object[] { "FIELD", cfield, "AXIS", akey, "ISDIV" }, ref int_val) || int_val != 0;

                 // The reference axis always passes this flag. Its angle and divide differ from
                 // themselves by zero, so it also lands in the result whenever both values exist
                 // and the tolerances are not negative.
                 if (akey == axis || not_div)
                     f_colin = true;

                 // ROUND ANGLE
                 if (angle != null && adangle != null)
                 {
                     double rnd_angle = 0.0d;
                     // _RNDA is the angle tolerance. With 0, the angles must match exactly.
                     Main.cfgGet("_RNDA", ref rnd_angle);
                     if (Math.Abs((double)adangle - (double)angle) <= rnd_angle)
                         f_angle = true;

                     // ROUND LENGTH
                     rnd_angle = 0.0d;
                     // The same variable is reset and reused for the _RNDL tolerance on the divide
                     // fraction.
                     Main.cfgGet("_RNDL", ref rnd_angle);
                     // Example: reference div 0.5 (CC), candidate 0.48, _RNDL 0.05: the difference
                     // 0.02 is within tolerance, so f_length is true. A null divide on either side
                     // leaves it false.
                     if (is_div != null && div != null && Math.Abs((double)is_div - (double)div) <= rnd_angle)
                         f_length = true;

                     if (f_colin && f_angle && f_length)
                     {
                         // Matches are inserted at index 0, so the result lists axes in reverse
                         // key order.
                         colin_lst = CplArray.InsertAt<string>(colin_lst, 0, akey);
                     }
                 }
                 // END:ROUND ANGLE
             }

             return colin_lst;
         }

        // VT_VIEW, VT_ARRAY.
        public  static bool cpl_elem_fb_equal(string key, DataItem data)
         {
             // Null data counts as not equal.
             if (data == null)
                 return false;

             string[] keylst;

             // "B" selects the B0–B4 keys; any other key, null included, selects FB0–FB4.
             if (key == "B")
                 keylst = new string[] {"B0",
                                         "B1",
                                         "B2", 
                                         "B3",
                                         "B4"};
             else
                 keylst = new string[] {"FB0",
                                         "FB1",
                                         "FB2", 
                                         "FB3",
                                         "FB4"};

            double? fb0 = new double?();
            double? fb1 = new double?();

             // The first pass reads FB0/B0 into fb0. Each later pass compares the previous reading
             // with the current one and stops at the first difference. Example: 10, 10, 12 returns
             // false at the third key. Nullable comparison treats two missing values as equal, and
             // one missing value against a present one as unequal.
             for (int j = 0; j < keylst.Length; j++)
             {
                 if (j == 0)
                     data.get(keylst[j], ref fb0);
                 else
                 {
                    // Once a value has been read into fb1, it becomes the previous value for the
                    // next comparison.
                    if(fb1!=null)
                        fb0=fb1;

                    data.get(keylst[j], ref fb1);
                    if (fb0 != fb1)
                        return false;
                 }
             }

             // Reached only when all five values compared equal.
             return true;
         }

        // CUT_VIEW, VT_ARRAY.
        public  static bool cpl_elem_cut_equal(DataItem data)
         {
             DataKey key = new DataKey();
             key.set("CUT");

             DataItem data_sub = null;
             if (data != null)
                 data_sub = data.get(key);

             // When data has a CUT sub-item, CUT itself joins the four corner keys. Values are
             // still read from data; data_sub only chooses which key list is used.
             if (data_sub != null)
             {
                 string[] keylst = new string[] { "CUT",
                                                  "TL",
                                                  "TR", 
                                                  "BL",
                                                  "BR"};

                 string v0 = "";
                 string vi = "";

                 for (int j = 0; j < keylst.Length; j++)
                 {
                     if (j == 0 && data != null)
                         data.get(keylst[j], ref v0);
                     else
                     {
                         // vi carries the previous reading forward only when it is non-empty.
                         if (vi.Length > 0)
                             v0 = vi;

                         if (data != null)
                             data.get(keylst[j], ref vi);

                         // Strings are compared by value; the first mismatch returns false.
                         if (v0 != vi)
                             return false;
                     }
                 }
             }
             else
             {
                 // Without a CUT sub-item only the four corners TL, TR, BL and BR are compared.
                 string[] keylst = new string[] {"TL",
                                                 "TR", 
                                                 "BL",
                                                 "BR"};

                 string v0 = "";
                 string vi = "";

                 for (int j = 0; j < keylst.Length; j++)
                 {
                     if (j == 0 && data != null)
                         data.get(keylst[j], ref v0);
                     else
                     {
                         if (vi.Length > 0)
                             v0 = vi;

                         if (data != null)
                             data.get(keylst[j], ref vi);

                         if (v0 != vi)
                             return false;
                     }
                 }
             }

             // With null data nothing is read, every comparison is between empty strings, and the
             // method returns true, unlike cpl_elem_fb_equal.
             return true;
         }

         // TagField VALUE
         public  static DataItem cpl_elem_field_data(string field)
         {
             string STYLE = "ELEVATION";

             string obj = "";
             // The field's OBJ names the object whose style entry decides the compound flag.
             Main.cfgGet(new object[] { "*ELEM*", "FIELD", field, "OBJ" }, ref obj);

             // Determine compoud.. 
             bool is_cpd = false;
             int? int_val = new int?();

             // COMPOUND sits under the object's entry in the ELEVATION style.
             Main.cfgGet(new object[] { "*CYSATOR_ELEM*", STYLE, obj, "", "COMPOUND" }, ref int_val);

             // Only the value 1 marks a compound field; a null or any other value takes the simple
             // path.
             if (int_val == 1 && int_val != null)
                 is_cpd = true;
             // END:Determine...

             DataItem d_val = new DataItem();
             // A compound field is flattened: every sub-field writes its values into the same keys
             // of the single d_val item.
             if (is_cpd)
             {
                 // grab sub
                 DataItem sub = Main.cfgGet(new object[] { "*ELEM*", "FIELD", field, "SUB" });

                 object[] sub_keys = new object[] { };
                 if (sub != null)
                     sub.getKeyList(ref sub_keys);

                 foreach (string skey in sub_keys)
                 {
                     // Sub-field paths join the field and the sub key with a backslash. Example:
                     // field "A" and sub key "1" give "A\1".
                     string sfield = field + "\\" + skey;
                     string sobj = "";
                     // grab sub_obj
                     Main.cfgGet(new object[] { "*ELEM*", "FIELD", sfield, "OBJ" }, ref sobj);

                     // grab not_edit
                     string[] NOT_EDIT = new string[] { };
                     // NOT_EDIT lists the keys of the sub-object that must not be copied; an empty
                     // list copies everything below.
                     Main.cfgGet(new object[] { "*CYSATOR_ELEM*", STYLE, sobj, "", "NOT_EDIT" }, ref NOT_EDIT);

                     // double res data.
                     string[] double_lst = new string[] {"VT",
                                                 "DEPTH",
                                                 "B0",
                                                 "B1",
                                                 "B2",
                                                 "B3",
                                                 "B4",
                                                 "FB0",
                                                 "FB1",
                                                 "FB2",
                                                 "FB3",
                                                 "FB4"};
                     // Each numeric key is copied only if it is not excluded and the config read
                     // succeeds; missing keys are simply absent from d_val.
                     foreach (string s_double in double_lst)
                     {
                         if (!CplArray.Contains<string>(NOT_EDIT, s_double))
                         {
                             double s_val = 0.0d;

                             if (Main.cfgGet(new object[] { "*ELEM*", "FIELD", sfield, s_double }, ref s_val))
                                 d_val.set(s_double, s_val);
                         }
                     }

                     //cut
                     if (!CplArray.Contains<string>(NOT_EDIT, "CUT"))
                     {
                         sub = null;
                         // CUT is copied as a whole sub-item, not key by key.
                         sub = Main.cfgGet(new object[] { "*ELEM*", "FIELD", sfield, "CUT" });

                         if (sub != null)
                             d_val.set("CUT", sub);
                     }
                     //end:cut

                     //Symbol
                     if (!CplArray.Contains<string>(NOT_EDIT, "IS_SYMBOL"))
                     {
                         // int_val is reset before reuse, so a stale compound flag is not written
                         // as IS_SYMBOL.
                         int_val = new int?();
                         if (Main.cfgGet(new object[] { "*ELEM*", "FIELD", sfield, "IS_SYMBOL" }, ref int_val))
                             d_val.set("IS_SYMBOL", int_val);
                     }

                     if (!CplArray.Contains<string>(NOT_EDIT, "SYMBOL"))
                     {
                         string s_val = "";
                         if (Main.cfgGet(new object[] { "*ELEM*", "FIELD", sfield, "SYMBOL" }, ref s_val))
                             d_val.set("SYMBOL", s_val);
                     }
                     //end:symbol

                     //Frame
                     if (!CplArray.Contains<string>(NOT_EDIT, "IS_FRAME"))
                     {
                         // Reset again before reading IS_FRAME, for the same reason.
                         int_val = new int?();
                         if (Main.cfgGet(new object[] { "*ELEM*", "FIELD", sfield, "IS_FRAME" }, ref int_val))
                             d_val.set("IS_FRAME", int_val);
                     }
                     //end: Frame
                 }
             }
             else
             {
                 // Simple key: value.
                 d_val = Main.cfgGet(new object[] { "*ELEM*", "FIELD", field });
             }
             
             // The compound path returns a new, possibly empty item. The simple path returns
             // cfgGet's result directly, which the code elsewhere treats as possibly null.
             return d_val;
         }

        public  static double cpl_elem_init_value(double val)
        {
            // Only millimetre and inch drawings are adjusted; any other unit returns val
            // unchanged.
            lUnit au = Main.acadUnitGet();
            //Caution: Only adjust for MM or IN.
            if (au != lUnit.acad_unit_in && au != lUnit.acad_unit_mm)
                return val;

            // Each listed preset is replaced by an inch amount, which is converted into the active
            // unit and then into pt. Several presets (15, 13 and 10) share the same inch amount.
            // Matching uses exact equality, so an unlisted value such as 80.0001 is returned
            // unchanged.
            if (val == 80.0d)
            {
                val = 3.0d;
                // The order of the two conversions matters: the inch amount is first expressed in
                // the active unit, and that value is then converted to pt.
                Main.acad_unit_cv(ref val, lUnit.acad_unit_in, au);
                Main.acad_unit_cv(ref val, au, lUnit.acad_unit_pt);
            }
            else if (val == 70.0d)
            {
                val = 2.5d;
                Main.acad_unit_cv(ref val, lUnit.acad_unit_in, au);
                Main.acad_unit_cv(ref val, au, lUnit.acad_unit_pt);
            }
            else if (val == 60.0d)
            {
                val = 2.25d;
                Main.acad_unit_cv(ref val, lUnit.acad_unit_in, au);
                Main.acad_unit_cv(ref val, au, lUnit.acad_unit_pt);
            }
            else if (val == 50.0d)
            {
                val = 2.0d;
                Main.acad_unit_cv(ref val, lUnit.acad_unit_in, au);
                Main.acad_unit_cv(ref val, au, lUnit.acad_unit_pt);
            }
            else if (val == 40.0d)
            {
                val = 1.5d;
                Main.acad_unit_cv(ref val, lUnit.acad_unit_in, au);
                Main.acad_unit_cv(ref val, au, lUnit.acad_unit_pt);
            }
            else if (val == 30.0d)
            {
                val = 1.25d;
                Main.acad_unit_cv(ref val, lUnit.acad_unit_in, au);
                Main.acad_unit_cv(ref val, au, lUnit.acad_unit_pt);
            }
            else if (val == 26.0d)
            {
                val = 1.0d;
                Main.acad_unit_cv(ref val, lUnit.acad_unit_in, au);
                Main.acad_unit_cv(ref val, au, lUnit.acad_unit_pt);
            }
            else if (val == 20.0d)
            {
                val = 0.75d;
                Main.acad_unit_cv(ref val, lUnit.acad_unit_in, au);
                Main.acad_unit_cv(ref val, au, lUnit.acad_unit_pt);
            }
            else if (val == 15.0d)
            {
                val = 0.5d;
                Main.acad_unit_cv(ref val, lUnit.acad_unit_in, au);
                Main.acad_unit_cv(ref val, au, lUnit.acad_unit_pt);
            }
            else if (val == 13.0d)
            {
                val = 0.5d;
                Main.acad_unit_cv(ref val, lUnit.acad_unit_in, au);
                Main.acad_unit_cv(ref val, au, lUnit.acad_unit_pt);
            }
            else if (val == 10.0d)
            {
                val = 0.5d;
                Main.acad_unit_cv(ref val, lUnit.acad_unit_in, au);
                Main.acad_unit_cv(ref val, au, lUnit.acad_unit_pt);
            }
            else if (val == 5.0d)
            {
                val = 0.25d;
                Main.acad_unit_cv(ref val, lUnit.acad_unit_in, au);
                Main.acad_unit_cv(ref val, au, lUnit.acad_unit_pt);
            }
            else if (val == -5.0d)
            {
                val = -0.25d;
                Main.acad_unit_cv(ref val, lUnit.acad_unit_in, au);
                Main.acad_unit_cv(ref val, au, lUnit.acad_unit_pt);
            }

            return val;
         }

        // Congenial Lst of FIELD.
        public static string[] cysator_elem_cogenial_lst(string field)
        {
            // The style names are the child keys of *CYSATOR_ELEM*; only the first one is used
            // below.
            DataItem style = Main.cfgGet("*CYSATOR_ELEM*");
            object[] keys=new object[]{};
            if(style!=null)
                style.getKeyList(ref keys);

            //the default STYLE.
            string style_e = "";
            // The first key under *CYSATOR_ELEM* is taken as the default style. With no styles,
            // style_e stays empty and the lookup uses an empty style name.
            if (keys.Length > 0)
                style_e = (string)keys[0];

            string[] congenials = new string[] { };
            // CONGENIAL may be stored as a string array or as a single string. The fallback wraps
            // a single string into a one-element array; if both reads fail, the result is empty.
            if (!Main.cfgGet(new object[] { "*CYSATOR_ELEM*", style_e, field, "", "CONGENIAL" }, ref congenials))
            {
                string fb_congenial = "";
                if (Main.cfgGet(new object[] { "*CYSATOR_ELEM*", style_e, field, "", "CONGENIAL" }, ref fb_congenial))
                    congenials = new string[] { fb_congenial };
            }

            return congenials;
        }

        // 继承参数填充
        public static void cysator_elem_param_congenial()
         {
             string STYLE = "ELEVATION";
         
             // A missing *ELEM* node is replaced by an empty item, so the reads below run against
             // empty data.
             DataItem elem = Main.cfgGet("*ELEM*");
             if (elem == null)
                 elem = new DataItem();

             int? VIEW = new int?();
             elem.get("VIEW", ref VIEW);

             DataKey TREE_key = new DataKey();
             TREE_key.set("TREE");
             
             DataItem TREE = null;
             if(elem!=null)
                TREE=elem.get(TREE_key);

             if (TREE == null)
                 TREE = new DataItem();

             // STACK is the path of the current tree selection. TREE under that path plus an empty
             // key holds the selected field name. Example: STACK {"A","B"} reads TREE\A\B\"".
             string[] stack_1 = new string[] { };
             elem.get("STACK", ref stack_1);

             string field = "";
             if (stack_1.Length == 0)
                 TREE.get("", ref field);
             else
                 TREE.get(CplArray.Append<string>(stack_1, ""), ref field);

             string obj = "";
             // The selected field's OBJ decides which congenial objects come from the style.
             elem.get(new object[] { "FIELD", field, "OBJ" }, ref obj);

             //FIELD data set.
             DataItem data = Main.cfgGet(new object[] { "*ELEM*", "FIELD", field });

             //Congenial get.
             string[] congenial_lst = cysator_elem_cogenial_lst(obj);

             //Congenial set. only 1 deep.
             string[] congenial = null;
             // An explicit *ELEM*\CONGENIAL list overrides the style list; the style list is used
             // only when that read leaves congenial null.
             Main.cfgGet(new object[] { "*ELEM*", "CONGENIAL" }, ref congenial);
             if (congenial == null)
                 congenial = congenial_lst;

             DataItem field_data = new DataItem();
             //Collect selected obj data
             object[] keys = new object[] { };
             if (data != null)
                 data.getKeyList(ref keys);

             keys = CplArray.Remove<object>(keys, "");

             // Only entries that read as a double are collected, so field_data holds just the
             // numeric values of the selected field. With no field data, keys is empty and nothing
             // is collected.
             foreach (string key in keys)
             {
                 double? val = new double?();

                 if (data.get(key, ref val))
                    field_data.set(key, val);
             }

             //Collect field0 data
             foreach (string obj_1 in congenial)
             {
                 // if obj exist, skip.
                 DataItem test = Main.cfgGet(new object[] { "*ELEM*", "FIELD0", obj_1 });
                 
                 keys = new object[] { };
                 if (test != null)
                     test.getKeyList(ref keys);

                 // A FIELD0 entry is seeded only when the object has none or an empty one;
                 // existing defaults are left as they are.
                 if (keys.Length == 0)
                 {
                     Main.cfgSet(new object[] { "*ELEM*", "FIELD0", obj_1, "OBJ" }, obj_1);

                     test = new DataItem();

                     // Original Style..
                     test = Main.cfgGet(new object[] { "*CYSATOR_ELEM*", STYLE, obj_1, "FIELD", "0" });
                     keys = new object[] { };
                     if (test != null)
                         test.getKeyList(ref keys);

                     keys = CplArray.Remove<object>(keys, "");

                     foreach (string key in keys)
                     {
                         double? val = new double?();
                         // Style defaults are converted before storing: ANGLE goes through gRad,
                         // other numbers through cpl_elem_init_value, and a null value is stored
                         // as null.
                         Main.cfgGet(new object[] { "*CYSATOR_ELEM*", STYLE, obj_1, "FIELD", "0", key }, ref val);

                         if (key == "ANGLE" && val != null)
                             val = Main.gRad((double)val);
                         else if (val != null)
                             val = cpl_elem_init_value((double)val);

                         Main.cfgSet(new object[] { "*ELEM*", "FIELD0", obj_1, key }, val);
                     }

                     // CUT..
                     string cut_pref = "";
                     // Any cut corner that is not yet set receives the CUT\CUT value, or "G" when
                     // CUT\CUT itself is missing. Example: with no CUT data, all five keys become
                     // "G".
                     if (!Main.cfgGet(new object[] { "*ELEM*", "FIELD0", obj_1, "CUT", "CUT" }, ref cut_pref))
                         cut_pref = "G";

                     string[] cut_keys = new string[] { "CUT",
                                                  "TL",
                                                  "TR", 
                                                  "BL",
                                                  "BR"};
                     foreach (string ck in cut_keys)
                     {
                         string val = "";
                         if (!Main.cfgGet(new object[] { "*ELEM*", "FIELD0", obj_1, "CUT", ck }, ref val))
                             Main.cfgSet(new object[] { "*ELEM*", "FIELD0", obj_1, "CUT", ck }, cut_pref);
                     }
                 }
             }

             // This second pass runs after every congenial object has a FIELD0 entry from the
             // seeding loop above.
             foreach (string obj_1 in congenial)
             {
                 //merge data to all congenial FIELD0->obj
                 DataItem field0_data = Main.cfgGet(new object[] { "*ELEM*", "FIELD0", obj_1 });
                 // The selected field's numeric values are merged into the object's FIELD0
                 // defaults and written back.
                 field0_data.mergeFrom(field_data, true);
                 Main.cfgSet(new object[] { "*ELEM*", "FIELD0", obj_1 }, field0_data);

                 //Scan *ELEM*\FIELD similly to merge.
                 DataItem all_field = Main.cfgGet(new object[] { "*ELEM*", "FIELD" });

                 object[] field_keys = new object[] { };
                 if (all_field != null)
                     all_field.getKeyList(ref field_keys);

                 field_keys = CplArray.Remove<object>(field_keys, "");

                 foreach (string key_1 in field_keys)
                 {
                     string obj_0 = "";

                     // Every field whose OBJ equals the congenial object receives the same merge,
                     // including the selected field when its own object is in the list.
                     if (Main.cfgGet(new object[] { "*ELEM*", "FIELD", key_1, "OBJ" }, ref obj_0) && obj_0 == obj_1)
                     {
                         DataItem before_set = Main.cfgGet(new object[] { "*ELEM*", "FIELD", key_1 });
                         before_set.mergeFrom(field_data, true);
                         Main.cfgSet(new object[] { "*ELEM*", "FIELD", key_1 }, before_set);
                     }
                 }
             }
         }

        public static bool cpl_elem_init_field_value(string[] key, ref object val)
         {
             lUnit a_unit=lUnit.acad_unit_pt;
             a_unit = Main.acadUnitGet();

             string STYLE = "ELEVATION";

             string final_key = "";
             // The last key segment chooses the default value and, below, the conversion.
             if (key.Length > 0)
                 final_key = key[key.Length - 1];

             // val is primed with a typed default: an empty string for TYPE/SYMBOL, 0.0 for the
             // listed numeric keys, and the caller's value otherwise. This is the holder the
             // config read fills.
             if (final_key == "TYPE" || final_key == "SYMBOL")
                 val = "";
             else if (final_key == "VT" ||
                 final_key == "FB0" ||
                 final_key == "FB1" ||
                 final_key == "FB2" ||
                 final_key == "FB3" ||
                 final_key == "FB4" ||
                 final_key == "B0" ||
                 final_key == "B1" ||
                 final_key == "B2" ||
                 final_key == "B3" ||
                 final_key == "B4" ||
                 final_key == "LENGTH")
                 val = 0.0d;

             // Field keys are resolved under the ELEVATION style of *CYSATOR_ELEM*.
             object[] full_key = new object[] { "*CYSATOR_ELEM*", STYLE };
             // The string path is copied into an object array so it can be appended to the style
             // prefix.
             object[] key_obj = new object[key.Length];
             key.CopyTo(key_obj, 0);
             full_key = CplArray.Append<object>(full_key, key_obj);

             if (Main.cfgGet(full_key, ref val))
             {
                 // A double ANGLE goes through gRad and any other double through
                 // cpl_elem_init_value; values of other types are returned as read. Example: a B0
                 // of 80 in a millimetre drawing is replaced by the scaled preset.
                 if (final_key == "ANGLE" && val.GetType() == typeof(double))
                 {
                     val = Main.gRad((double)val);
                 }
                 else if (val.GetType() == typeof(double))
                 {
                     val = cpl_elem_init_value((double)val);
                 }

                 return true;
             }
             else
                 return false;
         }

        // from clist.val to TreeView SelectorItem.val
        public static bool cpl_elem_init_field_value(string[] key, ref DataItem val)
         {
             // Uses the same *CYSATOR_ELEM*\ELEVATION prefix as the object overload, but returns
             // the whole config node.
             object[] full_key = new object[] { "*CYSATOR_ELEM*", "ELEVATION" };
             object[] key_obj = new object[key.Length];
             key.CopyTo(key_obj, 0);
             full_key = CplArray.Append<object>(full_key, key_obj);

             DataItem elem = Main.cfgGet(new object[] { "*FRONT*", "MODE" });

             // On a missing node the method returns false and leaves val unchanged.
             if (Main.cfgGet(full_key) != null)
             {
                 val = Main.cfgGet(full_key);
                 return true;
             }
             else
                 return false;
         }

        public  static bool cpl_elem_field_compoundp(string[] stack)
         {
             string field = "";

             // Builds *ELEM*\TREE\stack…\"" to find the field name for the stack. Example: stack
             // {"A"} gives {"*ELEM*","TREE","A",""}.
             object[] tree_key = new object[] { "*ELEM*", "TREE" };
             foreach (string s in stack)
                 tree_key = CplArray.Append<object>(tree_key, s);
             tree_key = CplArray.Append<object>(tree_key, "");

             Main.cfgGet(tree_key, ref field);

             string obj = "";
             Main.cfgGet(new object[] { "*ELEM*", "FIELD", field, "OBJ" }, ref obj);

             int? tag = new int?();
             // The object's COMPOUND flag is read from the ELEVATION style, as in
             // cpl_elem_field_data; only the value 1 counts as compound.
             Main.cfgGet(new object[] { "*CYSATOR_ELEM*", "ELEVATION", obj, "", "COMPOUND" }, ref tag);
             if (tag == 1 && tag != null)
             {
                 return true;
             }
             else
                 return false;
         }

        // 坐标轴方向 BASIC定位 以及重合方向参构.
        public  static double cpl_elem_axis_dlo_set(DataItem obj,string cfield, double len0, string[] ax_lst,bool is_colin)
         {
             // A null item writes nothing and returns a zero gap.
             if (obj == null)
                 return 0.0d;

             double ax_len = 0.0d;
             double a_len = 0.0d;

             // Sums the B0 widths of the listed axes; an axis without B0 contributes nothing.
             foreach (string axis in ax_lst)
             {
                 // NAV.
                 if (obj.get(new object[] { "FIELD", cfield, "AXIS", axis, "B0" }, ref a_len))
                    ax_len += a_len;
             }

             //Codo set basic coordination dlo.
             double slice = (len0 - ax_len) / (ax_lst.Length + 1);
             // slice is the equal gap left when the total width is taken from len0 and split into
             // one more gap than there are axes. An empty list gives slice = len0 and writes
             // nothing.
             double sum = 0.0d;

             // Each axis centre is the running end plus a gap plus half its width. Example: len0
             // 100, widths 10 and 20 give slice 70/3 ≈ 23.33. The first centre is 28.33 (end
             // 33.33), the second 66.67, so the DIVIDE values are about 0.283 and 0.667.
             foreach (string axis in ax_lst)
             {
                 // NAV.
                 obj.get(new object[] { "FIELD", cfield, "AXIS", axis, "B0" }, ref a_len);

                 //DIV INIT
                 object div = "";
                 if (!obj.get(new object[] { "FIELD", cfield, "AXIS", axis, "DIVIDE" }, ref div))
                 {
                     div = 0.0d;
                     if (!obj.get(new object[] { "FIELD", cfield, "AXIS", axis, "DIVIDE" }, ref div))
                         div = null;
                 }

                 if (div != null)
                 {
                     if (div.GetType() == typeof(double))
                         div = div;
                     else if (div.GetType() == typeof(string) && (string)div == "CC")
                         div = 0.5d;
                     else if (div.GetType() == typeof(string) && (string)div == "CL")
                         div = 0.0d;
                     else if (div.GetType() == typeof(string) && (string)div == "CR")
                         div = 1.0d;
                     else
                         div = 0.5d;
                 }
                 //END:DIV INIT

                 double val = sum + slice + 0.5 * a_len;

                 //Record for next swap.
                 sum = val + 0.5 * a_len;

                 object[] ad_lst = new object[] { };

                 // In colinear mode the position goes to every twin from cpl_elem_axis_colinear,
                 // which normally includes the axis itself; otherwise only to the axis. OFFSET is
                 // reset to 0 in both cases.
                 if (is_colin)
                 {
                     //and the opposite axis.
                     ad_lst = cpl_elem_axis_colinear(obj, cfield, axis);

                     foreach (string ad in ad_lst)
                     {
                         // Values are read from obj but written to the global *ELEM*
                         // configuration; later axes in this loop still read from obj.
                         Main.cfgSet(new object[] { "*ELEM*", "FIELD", cfield, "AXIS", ad, "DIVIDE" }, val / len0);
                         Main.cfgSet(new object[] { "*ELEM*", "FIELD", cfield, "AXIS", ad, "OFFSET" }, 0.0);
                     }
                 }
                 else
                 {
                     Main.cfgSet(new object[] { "*ELEM*", "FIELD", cfield, "AXIS", axis, "DIVIDE" }, val / len0);
                     Main.cfgSet(new object[] { "*ELEM*", "FIELD", cfield, "AXIS", axis, "OFFSET" }, 0.0);
                 }
             }

             // Returns the gap, which is negative when the total width exceeds len0.
             return slice;
         }
    }

}
