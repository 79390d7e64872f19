/*
 * Exposes functions that AutoLISP can call to open dialogs, run an IFC export, bind workshop
 * attributes and check for updates. Arguments arrive as a ResultBuffer of TypedValues; the RB_
 * helpers test and read each value by its type code, and the acedRet helpers build TypedValues to
 * return to LISP. The plugin class sets a custom DLL path from the registry when it is
 * constructed. Its Initialize creates a control on the loading thread before it may start the
 * update check on a worker thread. The worker hands its result back to that control's thread with
 * Invoke.
 */
using System;
using System.IO;


using Microsoft.Win32;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

using Application = Autodesk.AutoCAD.ApplicationServices.Application;
using Exception = System.Exception;

namespace NetCommands
{
    public class CysatorCommands
    {
        #region Constant for handling list

        /// <summary>
        /// These are the type codes carried by TypedValue.TypeCode for values passed between LISP
        /// and .NET. Every type test and return value in this class compares against them or is
        /// built from them.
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
        /// <summary>
        /// Indicates a list.
        /// </summary>
        private const int RTLB = 5016;
        /// <summary>
        /// Indicates a list's end.
        /// </summary>
        private const int RTLE = 5017;
        private const int RTDOTE = 5018;

        /// <summary>
        /// Indicates nil.
        /// </summary>
        private const int RTNIL = 5019;

        private const int RTDXF0 = 5020;
        private const int RTT = 5021;
        private const int RTRESBUF = 5023;
        private const int RTMODELESS = 5027;
        private const int RTNORM = 5100;
        #endregion

        /// <summary>
        /// Callable from LISP under this name. The arguments are ignored, and the notifier both
        /// checks for updates and shows the message.
        /// </summary>
        [LispFunction("CYSATOR_CHECK_FOR_UPDATES", "CYSATOR_CHECK_FOR_UPDATES")]
        public void adsCheckForUpdates(ResultBuffer args)
        {
            NetBase.CysatorUpdatesNotifier.CheckForUpdatesAndShowNotificationMessage();
        }

        #region RB :Functions

        /// <summary>
        /// Überprüft, ob der übergebene TypedValue ein möglicher Rückgabewert einer Lispfunktion ist
        /// </summary>
        /// <param name="arg"></param>
        /// <returns></returns>
        private bool RB_ISBOOL(TypedValue arg)
        {
            // Only nil and T count as booleans, so a number such as 0 or a string is rejected
            // here.
            if (arg.TypeCode == RTNIL || arg.TypeCode == RTT)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Liest den TypedValue aus und gibt ihn als Bool zurück
        /// </summary>
        /// <param name="arg"></param>
        /// <returns></returns>
        private bool RB_BOOL(TypedValue arg)
        {
            // Values that are neither T nor nil also read as false. Callers check RB_ISBOOL first
            // to tell a real nil from some other type.
            if (arg.TypeCode == RTNIL)
            {
                return false;
            }

            if (arg.TypeCode == RTT)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Überprüft, ob es sich bei dem TypedValue um einen String handelt
        /// </summary>
        /// <param name="arg"></param>
        /// <returns></returns>
        private bool RB_ISSTR(TypedValue arg)
        {
            if (arg.TypeCode == RTSTR)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Überprüft ob es sich bei dem typedValue um ein EntityHandle handelt
        /// </summary>
        /// <param name="arg"></param>
        /// <returns></returns>
        private bool RB_ISENAME(TypedValue arg)
        {
            if (arg.TypeCode == RTENAME)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Überprüft, ob das TypedValue eine Liste enthält
        /// </summary>
        /// <param name="arg"></param>
        /// <returns></returns>
        private bool RB_ISLIST(TypedValue arg)
        {
            if (arg.TypeCode == RTLB)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Überprüft, ob es sich bei dem TypedValue um ein Integer handelt
        /// </summary>
        /// <param name="arg"></param>
        /// <returns></returns>
        private bool RB_ISINT(TypedValue arg)
        {
            // Both RTSHORT and RTLONG count as integers. An RTREAL such as 2.0 does not.
            if (arg.TypeCode == RTSHORT || arg.TypeCode == RTLONG)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gibt den Value von einem TypedValue als Integer zurück
        /// </summary>
        /// <param name="arg"></param>
        /// <returns></returns>
        private int RB_INT(TypedValue arg)
        {
            // Convert.ToInt32 accepts whatever numeric type the short is boxed as. The RTLONG
            // branch unboxes straight to int.
            if (arg.TypeCode == RTSHORT)
            {
                return Convert.ToInt32(arg.Value);
            }

            if (arg.TypeCode == RTLONG)
            {
                return (int)arg.Value;
            }

            // Any other type code yields 0, which looks the same as a real 0. RB_ISINT is the
            // guard that tells them apart.
            return 0;
        }

        /// <summary>
        /// Überprüft, ob der TypedValue eine Zahl repräsentiert
        /// </summary>
        /// <param name="arg"></param>
        /// <returns></returns>
        private bool RB_ISNUM(TypedValue arg)
        {
            // Accepts RTREAL plus both integer codes, and RB_NUM can read any of the three as a
            // double.
            if (arg.TypeCode == RTREAL || RB_ISINT(arg))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gibt den Value von einem TypedValue als Double zurück
        /// </summary>
        /// <param name="arg"></param>
        /// <returns></returns>
        private double RB_NUM(TypedValue arg)
        {
            // Converts, so an RTSHORT or RTLONG value that passes RB_ISNUM reads as its number too.
            return Convert.ToDouble(arg.Value);
        }
        #endregion

        #region ret Functions
        /// <summary>
        /// These return a TypedValue that holds only the T or nil type code, and LISP receives it
        /// as T or nil.
        /// </summary>
        private TypedValue acedRetT()
        {
            return new TypedValue(RTT);
        }

        private TypedValue acedRetNil()
        {
            return new TypedValue(RTNIL);
        }

        private TypedValue acedRetInt(int val)
        {
            // A LISP integer (RTLONG) holding val.
            var intge = new TypedValue(RTLONG, val);
            return intge;
        }
        #endregion

        /// <summary>
        /// Demo function that reads the LISP arguments and
        /// returns a LISP value.
        /// </summary>
        /// <param name="lispArgs"></param>
        /// <returns></returns>
        [LispFunction("LispToCSharpToLisp1")]
        public TypedValue LispToCSharpToLisp1(ResultBuffer lispArgs)
        {
            if (lispArgs != null)
            {
                // The arguments are read in call order. Positions 0 to 4 are taken as two
                // booleans, a string, an integer and a number, and each is read only when its type
                // code matches.
                TypedValue[] parameterArray = lispArgs.AsArray();

                if (RB_ISBOOL(parameterArray[0]))
                    RB_BOOL(parameterArray[0]);
                if (RB_ISBOOL(parameterArray[1]))
                    RB_BOOL(parameterArray[1]);
                if (RB_ISSTR(parameterArray[2]))
                {
                    var text = (String) parameterArray[2].Value;
                }
                if (RB_ISINT(parameterArray[3]))
                    RB_INT(parameterArray[3]);
                if (RB_ISNUM(parameterArray[4]))
                    RB_NUM(parameterArray[4]);

            }

            // retVal picks which kind of LISP value comes back. Each branch shows how that type is
            // built as a TypedValue, and RTNORM is the result when no branch matches.
            const string retVal = "T";

            if (retVal == "T")
            {
                return new TypedValue(RTT);
            }

            if (retVal == "nil")
            {
                return new TypedValue(RTNIL);
            }

            if (retVal == "string")
            {
                return new TypedValue(RTSTR, "hallo");
            }

            if (retVal == "int")
            {
                return new TypedValue(RTLONG, 2);
            }

            if (retVal == "double")
            {
                return new TypedValue(RTREAL, 27.00);
            }
            return new TypedValue(RTNORM);
        }

        /// <summary>
        /// This shows how to return a more difficult structure to LISP,
        /// in this case, a list structure.
        /// </summary>
        /// <param name="resBufIn"></param>
        /// <returns></returns>
        [LispFunction("LispToCSharpToLisp2")]
        public static ResultBuffer LispToCSharpToLisp2(ResultBuffer resBufIn)
        {
            // A ResultBuffer returned to LISP becomes a list, and RTLB and RTLE bracket a nested
            // list. This buffer therefore yields ("Main List Item 1" ("Nested List Item 1" "Nested
            // List Item 2") "Main List Item 2").
            var outBuf = new ResultBuffer();
            outBuf.Add(new TypedValue(RTSTR, "Main List Item 1"));
            outBuf.Add(new TypedValue(RTLB));
            outBuf.Add(new TypedValue(RTSTR, "Nested List Item 1"));
            outBuf.Add(new TypedValue(RTSTR, "Nested List Item 2"));
            outBuf.Add(new TypedValue(RTLE));
            outBuf.Add(new TypedValue(RTSTR, "Main List Item 2"));
            return outBuf;
        }

        [LispFunction("cysator_dim_cssym_dial")]
        public TypedValue adsDimCssymDial(ResultBuffer lispArgs)
        {
            // The dialog's m_ret decides the LISP result: 0 gives nil, 1 gives T, and any other
            // value gives the RTNORM code.
            var dlg = new SolriNia.Dialoge.CysatorDimCssymDlg();
            dlg.ShowDialog();
            if (dlg.m_ret == 0)
                return acedRetNil();
            if (dlg.m_ret == 1)
                return acedRetT();

            return new TypedValue(RTNORM);
        }

        [LispFunction("cysator_obj_restore_dial")]
        public TypedValue adsObjRestore(ResultBuffer lispArgs)
        {
            var dlg = new SolriNia.Dialoge.CysatorObjRestoreDlg();

            // When the first argument is T or nil, it sets useDialog. With no arguments, or with
            // another type, useDialog keeps the dialog's own default.
            if (lispArgs != null)
            {
                var parameterArray = lispArgs.AsArray();
                var argUseDialog = parameterArray[0];
                if (RB_ISBOOL(argUseDialog))
                    dlg.useDialog = RB_BOOL(argUseDialog);
            }
            
            var xmlLibType = "";
            // The library type and subtype come from the *RESTORE* configuration section. A value
            // is copied to the dialog only when cfgGet reports success, so otherwise the dialog's
            // defaults stay.
            if(Bravatec_Net.Main.cfgGet(new object[] {"*RESTORE*", "TYPE"}, ref xmlLibType))
            {
                dlg.libtype=xmlLibType;
            }

            var xmlLibSubType = "";
            if(Bravatec_Net.Main.cfgGet(new object[] { "*RESTORE*", "SUBTYPE" }, ref xmlLibSubType))
            {
                dlg.subtype = xmlLibSubType;
            }
            
            dlg.ShowDialog();
            // Whatever integer the dialog left in m_ret goes back to LISP as an RTLONG.
            return acedRetInt(dlg.m_ret);
        }

        [LispFunction("cysator_logi_elem_label_bar_menu")]
        public TypedValue adsLogiElemLabelBarMenu(ResultBuffer lispArgs)
        {
            var dlg = new SolriNia.Dialoge.CysatorLogiElemLabelBarDlg();
            // menu() is called here instead of ShowDialog, and m_ret is read once it returns.
            dlg.menu();
            // T where the menu returned 1, else nil.
            if(dlg.m_ret == 1) return acedRetT();
            return acedRetNil();
        }

        [LispFunction("cysator_weld_dial")]
        public int adsWeldDial(ResultBuffer lispArgs)
        {
            // Returns m_ret directly as an int, not wrapped in a TypedValue like the other dialog
            // functions.
            var dlg = new SolriNia.Dialoge.CysatorWeldDlg();
            dlg.ShowDialog();

            return dlg.m_ret;
        }
        
        [LispFunction("cysator_region_dial")]
        public TypedValue adsRegionDial(ResultBuffer lispArgs)
        {
            var dlg = new SolriNia.Dialoge.CysatorRegionDlg();
            dlg.ShowDialog();

            return acedRetInt(dlg.m_ret);
        }

        [LispFunction("cysator_pipe_dial")]
        public TypedValue adsPipeDial(ResultBuffer lispArgs)
        {
            var dlg = new SolriNia.Dialoge.CysatorPipeDlg();
            dlg.ShowDialog();
            return acedRetInt(dlg.m_ret);
        }

        [LispFunction("cysator_ifc_export_dial")]
        public int adsIfcExportDial(ResultBuffer lispArgs)
        {
            var dlg = new SolriNia.Dialoge.CysatorIfcExportDlg();
            dlg.ShowDialog();
            // The export runs only when the dialog returns 1, and then 1 is returned. Any other
            // m_ret passes through unchanged and nothing is exported.
            if (dlg.m_ret == 1)
            {
                var exporter = new NetBase.Ifc.Exporter();
                exporter.ExportIfc();
                return 1;
            }
            return dlg.m_ret;

        }

        [LispFunction("CYSATOR_EXPORT_IFC")]
        public void ExportIfc(ResultBuffer lispArgs)
        {
            // Runs the same export as the dialog path, without showing the dialog first.
            var exporter = new NetBase.Ifc.Exporter();
            exporter.ExportIfc();
        }

        [LispFunction("ai_test")]
        public void TestDlg(ResultBuffer resBuff)
        {
        }
        
        [LispFunction("cysator_bar_workshop_att_binds")]
        public void BarWorkshopAttBinds(ResultBuffer resBuff)
        {
            // When called with no arguments, nothing is read and the binding call is skipped.
            if (resBuff != null)
            {
                TypedValue[] tvs = resBuff.AsArray();
            
                // The caption defaults to "CAPTION" when no argument is given. Otherwise the first
                // argument, of any type, is converted to a string.
                string caption="CAPTION";
                if(tvs.Length > 0)
                {
                    TypedValue tv = (TypedValue)tvs.GetValue(0);
                    caption = Convert.ToString(tv.Value);
                }

                // The second argument sets overwriteExisting only when it is T or nil. If it is
                // missing or of another type, overwriteExisting stays false.
                bool overwriteExisting=false;
                if(tvs.Length > 1)
                {
                    TypedValue tv = (TypedValue)tvs.GetValue(1);
                    if (RB_ISBOOL(tv))
                        overwriteExisting = RB_BOOL(tv);
                }
                    
                SolriNia.Dialoge.CysatorBarWorkshopAttDlg.cysator_bar_workshop_att_binds(caption, overwriteExisting);
            }
        } // END cysator_bar_workshop_att_binds
    }

    public class CysatorCommandsPlugin : IExtensionApplication
    {
        /// <summary>
        /// Created in Initialize on the thread that loads the plugin. BackgroundProcess uses it to
        /// marshal the update result back to that thread.
        /// </summary>
        private static System.Windows.Forms.Control syncCtrl;

        public CysatorCommandsPlugin()
        {
            // Reads the current version name first, then the Applic value under that version's
            // subkey. String.IsNullOrEmpty below covers both a null result and the empty default.
            String regVersion = (String)Registry.GetValue(@"HKEY_CURRENT_USER\Software\NORSADEX\BRAVATEC", "CurVer", String.Empty);
            String regApplic = (String)Registry.GetValue(@"HKEY_CURRENT_USER\Software\NORSADEX\BRAVATEC\" + regVersion, "Applic", String.Empty);

            // Environment variables in the stored path are expanded, and DirectoryInfo.FullName
            // turns a relative path into an absolute one. The path is passed on only when it is
            // non-empty.
            var applicFolder = String.IsNullOrEmpty(regApplic) ? String.Empty : new DirectoryInfo(Environment.ExpandEnvironmentVariables(regApplic)).FullName;
            if (!String.IsNullOrEmpty(applicFolder))
            {
                SolriNia.Basics.LoadDLL.setCustomPath(applicFolder);
            }
        }

        #region MyRegion

        void IExtensionApplication.Initialize()
        {
            // CreateControl forces the window handle to exist now, on this thread. Without a
            // handle, InvokeRequired returns false even on the worker, and FinishedProcessing
            // would run on the worker thread.
            syncCtrl = new System.Windows.Forms.Control();
            syncCtrl.CreateControl();
            try
            {
                var  showUpdateMessage = -1;
                // The update check starts only when ONLINE_UPD_MSG reads as 1. The -1 default
                // stays if the setting is not read, and failures thrown by cfgGet are swallowed by
                // the catch.
                if (Bravatec_Net.Main.cfgGet("ONLINE_UPD_MSG", ref showUpdateMessage) && showUpdateMessage == 1)
                {
                    ProcessBackground();
                }

            }
            catch (Exception ) //eReqValueNotFound  Request for configuration setting failed.
            {
            }
        }

        void IExtensionApplication.Terminate()
        { }

        #endregion

        private void BackgroundProcess()
        {
            try
            {
                // Runs on the worker thread, so a slow update check does not hold up Initialize.
                var areNewUpdatesAvailable = NetBase.CysatorUpdatesNotifier.CheckForUpdates();
                // Called from the worker, this is true, so FinishedProcessing runs on syncCtrl's
                // thread. Invoke blocks the worker until it has finished.
                if (syncCtrl.InvokeRequired)
                {
                    syncCtrl.Invoke(new NetBase.CysatorUpdatesNotifier.FinishedProcessingDelegate(() => NetBase.CysatorUpdatesNotifier.FinishedProcessing(areNewUpdatesAvailable)));
                }
                else
                {
                    NetBase.CysatorUpdatesNotifier.FinishedProcessing(areNewUpdatesAvailable);
                }
            }
            catch (Exception ex)
            {
                // Any exception from the check or from the hand-off is caught here and shown as a
                // message box.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        public void ProcessBackground()
        {
            // Each call starts a new thread. It is not marked as a background thread, so the
            // process waits for it to finish before it can exit.
            var workThread = new System.Threading.Thread(BackgroundProcess);
            workThread.Start();
        }

    }
}
