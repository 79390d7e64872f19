/*
 * Exposes AutoLISP-callable functions that open dialogs, pass simple values between LISP and .NET,
 * and start an update check. Each LispFunction entry gets its arguments as a ResultBuffer and
 * reads them by position through the RB_* helpers, which test and convert TypedValue entries by
 * their type code. It then hands the values to a dialog or a static call. Results go back to LISP
 * through the acedRet* helpers or a directly built TypedValue, mostly derived from the dialog's
 * m_ret field after the dialog closes. The helpers keep no state, so the functions need no
 * particular call order.
 */
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Colors;
using System.Windows.Forms;
using Microsoft.Win32;
using SolriNia.Basics;
using SolriNia.Dialoge;
using Bravatec_Net;
using NetBase;


namespace NetCommands
{
    public class CysatorCommands
    {
        /// <summary>
        /// Numeric result-buffer type codes, used both to recognise incoming LISP values and to tag
        /// returned ones; RTT and RTNIL carry no value and stand for LISP T and nil.
        /// </summary>
        private const int RTNONE = 5000;
        private const int RTREAL = 5001;
        private const int RTPOINT = 5002;
        private const int RTSHORT = 5003;
        private const int RTANG = 5004;
        private const int RTSTR = 5005;
        private const int RTENAME = 5006;
        private const int RTPICKS = 5007;
        private const int RTORINT = 5008;
        private const int RT3DPOINT = 5009;
        private const int RTLONG = 5010;
        private const int RTVOID = 5014;
        private const int RTLB = 5016;
        private const int RTLE = 5017;
        private const int RTDOTE = 5018;
        private const int RTNIL = 5019;
        private const int RTDXF0 = 5020;
        private const int RTT = 5021;
        private const int RTRESBUF = 5023;
        private const int RTMODELESS = 5027;
        private const int RTNORM = 5100;

        [LispFunction("CYSATOR_CHECK_FOR_UPDATES", "CYSATOR_CHECK_FOR_UPDATES")]
        public void adsCheckForUpdates(ResultBuffer args)
        {
            // The boolean result is not passed back to LISP, since the method returns void.
            bool areNewUpdatesAvailable = NetBase.CysatorUpdatesNotifier.CheckForUpdatesAndShowNotificationMessage();
        }

        /// <summary>
        /// True only for T or nil, so callers can tell a boolean argument from any other value
        /// before calling RB_BOOL.
        /// </summary>
        bool RB_ISBOOL(TypedValue arg)
        {
            if (arg.TypeCode == RTNIL || arg.TypeCode == RTT)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Maps T to true and everything else to false, including values that are not booleans, so
        /// callers guard it with RB_ISBOOL.
        /// </summary>
        bool RB_BOOL(TypedValue arg)
        {
            if (arg.TypeCode == RTNIL)
                return false;
            else if (arg.TypeCode == RTT)
                return true;
            else
                return false; // eigentlich ein error
        }

        bool RB_ISSTR(TypedValue arg)
        {
            if (arg.TypeCode == RTSTR)
                return true;
            else
                return false;
        }

        bool RB_ISENAME(TypedValue arg)
        {
            if (arg.TypeCode == RTENAME)
                return true;
            else
                return false;
        }

        bool RB_ISLIST(TypedValue arg)
        {
            if (arg.TypeCode == RTLB)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Accepts both the 16-bit and the 32-bit LISP integer codes.
        /// </summary>
        bool RB_ISINT(TypedValue arg)
        {
            if (arg.TypeCode == RTSHORT || arg.TypeCode == RTLONG)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns 0 for any non-integer type code, so a 0 result alone cannot tell a real zero
        /// from a wrong type.
        /// </summary>
        int RB_INT(TypedValue arg)
        {
            // The short case uses Convert.ToInt32, which widens whatever numeric box it holds; the
            // RTLONG case casts directly, which works only when the value is boxed as int.
            if (arg.TypeCode == RTSHORT)
                return Convert.ToInt32(arg.Value);
            else if (arg.TypeCode == RTLONG)
                return (int)arg.Value;
            else
                return 0; // eigentlich ein error
        }

        /// <summary>
        /// Counts reals and both integer kinds as numbers, so RB_NUM can read an integer argument
        /// such as 3 as 3.0.
        /// </summary>
        bool RB_ISNUM(TypedValue arg)
        {
            if (arg.TypeCode == RTREAL || RB_ISINT(arg))
                return true;
            else
                return false;
        }

        double RB_NUM(TypedValue arg)
        {
            return Convert.ToDouble(arg.Value);
        }


        TypedValue acedRetT()
        {
            return new TypedValue(RTT);
        }


        TypedValue acedRetNil()
        {
            return new TypedValue(RTNIL);
        }

        /// <summary>
        /// Tags the value as RTLONG, so any int reaches LISP whole rather than limited to 16 bits.
        /// </summary>
        TypedValue acedRetInt(int val)
        {
            TypedValue r = new TypedValue(RTLONG, val);
            return r;
        }

        /// <summary>
        /// Reads five positional arguments, two booleans, a string, an integer and a number, each
        /// keeping its default when the type does not match, then returns a value whose LISP type
        /// is chosen by acadCommand.
        /// </summary>
        [LispFunction("LispToCSharpToLisp1")]
        public TypedValue LispToCSharpToLisp1(ResultBuffer lispArgs)
        {
            if (lispArgs != null)
            {
                // The indexing that follows assumes at least five arguments; a shorter argument
                // list throws IndexOutOfRangeException.
                TypedValue[] args = lispArgs.AsArray();
                bool b1 = false;
                if (RB_ISBOOL(args[0])) b1 = RB_BOOL(args[0]);
                bool b2 = false;
                if (RB_ISBOOL(args[1])) b2 = RB_BOOL(args[1]);
                String str = "";
                if (RB_ISSTR(args[2])) str = (String)args[2].Value;
                int intg = 0;
                if (RB_ISINT(args[3])) intg = RB_INT(args[3]);
                double real = 0.0;
                if (RB_ISNUM(args[4])) real = RB_NUM(args[4]);
            }

            // The chain maps "T" to T, "nil" to nil, "string" to the text "hallo", "int" to 2,
            // "double" to 27.0, and any other text to the RTNORM code.
            string acadCommand = "T";

            if (acadCommand == "T")
                return new TypedValue(RTT);
            else if (acadCommand == "nil")
                return new TypedValue(RTNIL);
            else if (acadCommand == "string")
                return new TypedValue(RTSTR, "hallo");
            else if (acadCommand == "int")
                return new TypedValue(RTLONG, 2);
            else if (acadCommand == "double")
                return new TypedValue(RTREAL, 27.0);
            else
                return new TypedValue(RTNORM);
        }

        /// <summary>
        /// Ignores its input and returns a fixed list, which LISP reads as ("Main List Item 1"
        /// ("Nested List Item 1" "Nested List Item 2") "Main List Item 2").
        /// </summary>
        [LispFunction("LispToCSharpToLisp2")]
        public static ResultBuffer LispToCSharpToLisp2(ResultBuffer resBufIn)
        {
            ResultBuffer resBuff = new ResultBuffer();
            resBuff.Add(new TypedValue((int)(LispDataType.Text), "Main List Item 1"));
            // Every ListBegin needs a matching ListEnd to close the sublist; the items between
            // them become the nested list.
            resBuff.Add(new TypedValue((int)(LispDataType.ListBegin)));
            resBuff.Add(new TypedValue((int)(LispDataType.Text), "Nested List Item 1"));
            resBuff.Add(new TypedValue((int)(LispDataType.Text), "Nested List Item 2"));
            resBuff.Add(new TypedValue((int)(LispDataType.ListEnd)));
            resBuff.Add(new TypedValue((int)(LispDataType.Text), "Main List Item 2"));
            return resBuff;
        }

        /// <summary>
        /// The dialog runs modally, and its m_ret picks the result: 0 returns nil, 1 returns T, and
        /// any other value returns the RTNORM code.
        /// </summary>
        [LispFunction("cysator_dim_cssym_dial")]
        public TypedValue adsDimCssymDial(ResultBuffer lispArgs)
        {
            CysatorDimCssymDlg dlg = new CysatorDimCssymDlg();
            dlg.ShowDialog();
            if (dlg.m_ret == 0)
                return acedRetNil();
            else if (dlg.m_ret == 1)
                return acedRetT();
            else
                return new TypedValue(RTNORM);
        }

        [LispFunction("cysator_obj_restore_dial")]
        public TypedValue adsObjRestore(ResultBuffer lispArgs)
        {
            CysatorObjRestoreDlg dlg = new CysatorObjRestoreDlg();
            // An optional first argument sets useDialog if it is T or nil; any other type leaves
            // the dialog's default.
            if (lispArgs != null)
            {
                TypedValue[] args = lispArgs.AsArray();
                TypedValue val = args[0];
                if (RB_ISBOOL(val)) dlg.useDialog = RB_BOOL(val);
            }
            String str = "";
            // Library type and subtype come from the *RESTORE* configuration section and are set
            // on the dialog only when cfgGet reports success, so both must be assigned before
            // ShowDialog.
            if (Bravatec_Net.Main.cfgGet(new object[] { "*RESTORE*", "TYPE" }, ref str))
                dlg.libtype = str;
            String subStr = "";
            if (Bravatec_Net.Main.cfgGet(new object[] { "*RESTORE*", "SUBTYPE" }, ref subStr))
                dlg.subtype = subStr;
            dlg.ShowDialog();
            // The dialog's integer result goes back unchanged as a LISP integer.
            return acedRetInt(dlg.m_ret);
        }
 
        [LispFunction("cysator_logi_elem_label_bar_menu")]
        public TypedValue adsLogiElemLabelBarMenu(ResultBuffer lispArgs)
        {
            CysatorLogiElemLabelBarDlg dlg = new CysatorLogiElemLabelBarDlg();

            // Uses the dialog's menu method instead of ShowDialog; an m_ret of 1 gives T and any
            // other value gives nil.
            dlg.menu();

            if (dlg.m_ret == 1)
                return acedRetT();
            else
                return acedRetNil();
        }

        /// <summary>
        /// Unlike the neighbouring functions, it returns the raw m_ret int rather than a
        /// TypedValue.
        /// </summary>
        [LispFunction("cysator_weld_dial")]
        public int adsWeldDial(ResultBuffer lispArgs)
        {
            CysatorWeldDlg dlg = new CysatorWeldDlg();
            dlg.ShowDialog();
            return dlg.m_ret;
        }

        [LispFunction("cysator_region_dial")]
        public TypedValue adsRegionDial(ResultBuffer lispArgs)
        {
            CysatorRegionDlg dlg = new CysatorRegionDlg();
            dlg.ShowDialog();
            return acedRetInt(dlg.m_ret);
        }

        [LispFunction("cysator_pipe_dial")]
        public TypedValue adsPipeDial(ResultBuffer lispArgs)
        {
            CysatorPipeDlg dlg = new CysatorPipeDlg();
            dlg.ShowDialog();
            return acedRetInt(dlg.m_ret);
        }

        [LispFunction("ai_test")]
        public void TestDlg(ResultBuffer resBuff)
        {
        }

        /// <summary>
        /// Passes a caption and a visibility flag to the static binder; a null argument buffer does
        /// nothing, and missing arguments fall back to "CAPTION" and false.
        /// </summary>
        [LispFunction("cysator_bar_workshop_att_binds")]
        public void BarWorkshopAttBinds(ResultBuffer resBuff)
        {
            if (resBuff != null)
            {
                TypedValue[] args = resBuff.AsArray();
                string caption = "CAPTION";
                if(args.Length > 0)
                    caption = Convert.ToString(((TypedValue)args.GetValue(0)).Value);
                bool visible = false;
                // The flag takes LISP T or nil, and otherwise any value Convert.ToBoolean
                // understands; for example, the string "True" or a nonzero integer yields true.
                if(args.Length > 1)
                    visible = RB_ISBOOL((TypedValue)args.GetValue(1)) ? RB_BOOL((TypedValue)args.GetValue(1)) : Convert.ToBoolean(((TypedValue)args.GetValue(1)).Value);

                CysatorBarWorkshopAttDlg.cysator_bar_workshop_att_binds(caption, visible);
            }
        }
    }
}
