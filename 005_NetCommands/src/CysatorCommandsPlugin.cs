/*
 * Plugin entry class. On load it reads the application path from the current user's registry and
 * hands it to LoadDLL, and on Initialize it creates a hidden control bound to the calling thread.
 * ProcessBackground starts a worker thread that checks for updates and uses that control to report
 * the result back on the control's thread, so Initialize must run first.
 */
using System;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Colors;
using System.Threading;
using NetBase;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;
using SolriNia.Basics;

namespace NetCommands
{
    public class CysatorCommandsPlugin : IExtensionApplication
    {
        public CysatorCommandsPlugin()
        {
            string curVer = (string)Registry.GetValue(@"HKEY_CURRENT_USER\Software\NORSADEX\BRAVATEC", "CurVer", string.Empty);
            string appPath = (string)Registry.GetValue(@"HKEY_CURRENT_USER\Software\NORSADEX\BRAVATEC\" + curVer, "Applic", string.Empty);
            // Environment variables in the stored path are expanded and the result made absolute;
            // an empty value leaves the custom path unset.
            string absoluteAppPath = string.IsNullOrEmpty(appPath) ? string.Empty : new DirectoryInfo(Environment.ExpandEnvironmentVariables(appPath)).FullName;
            if (!string.IsNullOrEmpty(absoluteAppPath))
            {
                LoadDLL.setCustomPath(absoluteAppPath);
            }
        }

        // IExtensionApplication interface members
        void IExtensionApplication.Initialize()
        {
            // CreateControl creates the handle on this thread, which Invoke later needs in order
            // to marshal calls back here.
            syncCtrl = new Control();
            syncCtrl.CreateControl();
            
            try
            {
            }
            catch (System.Exception)
            {
            }
        }

        void IExtensionApplication.Terminate()
        {
        }

        /// <summary>
        /// Static and shared with the worker thread; it stays null until Initialize has run.
        /// </summary>
        static Control syncCtrl;

        private void BackgroundProcess()
        {
            try
            {
                // who knows how long? but it doesn't block the main thread
                bool areNewUpdatesAvailable = CysatorUpdatesNotifier.CheckForUpdates();

                // http://think-cell.com/blog/2011/06/01/how-to-write-safe-multithreaded-winforms-code-a-generic-approach/
                // http://msdn.microsoft.com/en-us/library/bb165232.aspx
                if (syncCtrl.InvokeRequired)
                {
                    // Invoke blocks the worker until FinishedProcessing has finished on the
                    // control's thread.
                    syncCtrl.Invoke((CysatorUpdatesNotifier.FinishedProcessingDelegate)(() => CysatorUpdatesNotifier.FinishedProcessing(areNewUpdatesAvailable)));
                }
                else
                {
                    CysatorUpdatesNotifier.FinishedProcessing(areNewUpdatesAvailable);
                }
            }
            catch (System.Exception ex)
            {
                // Any failure, including one raised inside the marshalled call, is shown as a
                // message box from the worker thread.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Each call starts a new thread, so overlapping calls run independent update checks.
        /// </summary>
        public void ProcessBackground()
        {
            Thread thread = new Thread(new ThreadStart(BackgroundProcess));
            thread.Start();
        }
    }
}
