/*
 * Calls the plug-in's LISP entry points on one CysatorCommands instance, with arguments built as
 * ResultBuffers by Args and settings placed first through Main.cfgSet. Press closes a dialog while
 * the call is blocked in it: a WinForms timer polls the open forms for a named button and clicks
 * it. The update tests start a local HttpListener that counts requests, so a test can check
 * whether Initialize or adsCheckForUpdates reached the update source.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Cpl_Net;
using NetCommands;
using Xunit;

namespace Cysator.Tests
{
    /// <summary>
    /// The plug-in's LISP functions called on CysatorCommands as the host calls them; a dialog a
    /// function opens is closed by the test with the button it names. Each test keeps its own
    /// settings file.
    /// </summary>
    public class CysatorCommandsTests : StoreFile
    {
        /// <summary>
        /// Type codes that the tests compare against TypedValue.TypeCode or pass in as argument
        /// types.
        /// </summary>
        private const int RTT = 5021, RTNIL = 5019, RTLONG = 5010, RTSTR = 5005, RTLB = 5016, RTLE = 5017;
        private readonly CysatorCommands commands = new CysatorCommands();

        /// <summary>
        /// Packs the values, in their order, into a buffer, as the host hands arguments to a LISP
        /// function.
        /// </summary>
        private static ResultBuffer Args(params TypedValue[] values)
        {
            ResultBuffer rb = new ResultBuffer();
            foreach (TypedValue v in values)
                rb.Add(v);
            return rb;
        }

        /// <summary>Calls a LISP function that opens a dialog, and presses the button on it once it shows.</summary>
        private static T Press<T>(string button, Func<T> call)
        {
            // A WinForms timer ticks through the thread's message loop. A modal dialog opened by
            // call() runs such a loop, so Tick fires while call() has not yet returned.
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 50 };
            t.Tick += (s, e) => {
                // The forms are copied first, because clicking may close a form and change
                // OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) {
                    Control[] found = f.Visible ? f.Controls.Find(button, true) : new Control[0];
                    // A button that is still hidden or disabled is passed over, and the timer
                    // looks again 50 ms later.
                    if (found.Length > 0 && found[0].Enabled) {
                        // The timer stops before the click, so a second dialog opened by the same
                        // call is not pressed as well.
                        t.Stop();
                        ((Button)found[0]).PerformClick();
                        return;
                    }
                }
            };
            t.Start();
            try {
                return call();
            } finally {
                t.Stop();
                t.Dispose();
            }
        }

        [Fact]
        public void LispValuesGoInAndListsComeBack()
        {
            // A whole number as the fifth argument reads as a number too.
            TypedValue t = commands.LispToCSharpToLisp1(Args(new TypedValue(RTT), new TypedValue(RTNIL),
                new TypedValue(RTSTR, "abc"), new TypedValue(5003, (short)3), new TypedValue(5003, (short)2)));
            Assert.Equal(RTT, t.TypeCode);
            // Called with no arguments at all, the function still answers T.
            Assert.Equal(RTT, commands.LispToCSharpToLisp1(null).TypeCode);

            TypedValue[] list = CysatorCommands.LispToCSharpToLisp2(null).AsArray();
            // The expected shape: a string, then a nested list of two strings between list-begin
            // and list-end, then a string.
            Assert.Equal(new[] { RTSTR, RTLB, RTSTR, RTSTR, RTLE, RTSTR }, list.Select(v => (int)v.TypeCode).ToArray());
            Assert.Equal("Nested List Item 2", list[3].Value);
        }

        [Fact]
        public void DialogsAnswerTheirResultAsLispValues()
        {
            Assert.Equal(RTT, Press("btn_OK", () => commands.adsDimCssymDial(null)).TypeCode);
            Assert.Equal(RTNIL, Press("btn_Cancel", () => commands.adsDimCssymDial(null)).TypeCode);

            // T with no value, as the host passes it, and the result as a LISP integer.
            TypedValue restore = Press("btn_Cancel", () => commands.adsObjRestore(Args(new TypedValue(RTT))));
            // On cancel the restore answers an integer 0, not nil.
            Assert.Equal(RTLONG, restore.TypeCode);
            Assert.Equal(0, restore.Value);

            // adsWeldDial answers a plain int, 1 or 0, instead of a TypedValue.
            Assert.Equal(1, Press("btn_OK", () => commands.adsWeldDial(null)));
            Assert.Equal(0, Press("btn_Cancel", () => commands.adsWeldDial(null)));

            TypedValue region = Press("btn_Cancel", () => commands.adsRegionDial(null));
            Assert.Equal(RTLONG, region.TypeCode);
            Assert.Equal(0, region.Value);

            TypedValue pipe = Press("btn_Cancel", () => commands.adsPipeDial(null));
            Assert.Equal(RTLONG, pipe.TypeCode);
            Assert.Equal(0, pipe.Value);
        }

        [Fact]
        public void LabelBarMenuAnswersTOrNil()
        {
            Ename fn = null;
            // Creates an xrecord for the bar data under the dictionary path given, and gets its
            // Ename in fn.
            Main.dictXRec(ref fn, new[] { "TEST_LABEL_BAR", "*U" }, true);
            DtaFilePointer fp = DtaFilePointer.open(DtaType.LOGI_ELEM_BAR, DtaFilePointer.kReadWrite, fn, null);
            fp.set(new object[] { "BARS", "B1", "LABEL" }, "Pfosten");
            // The bar data is closed before the menu command opens it.
            DtaFilePointer.close(ref fp);
            // Points the menu at that record, so it has the bar labelled Pfosten to show.
            Main.cfgSet(new object[] { "*LOGI_ELEM*", "ORIG" }, fn);

            Assert.Equal(RTT, Press("btn_OK", () => commands.adsLogiElemLabelBarMenu(null)).TypeCode);
            Assert.Equal(RTNIL, Press("btn_Cancel", () => commands.adsLogiElemLabelBarMenu(null)).TypeCode);
        }

        [Fact]
        public void IfcExportRunsAfterTheDialogAndOnItsOwn()
        {
            // A fresh file name per run, so a leftover file from an earlier run cannot pass the
            // existence checks.
            string ifc = Path.Combine(Path.GetTempPath(), "cysator_" + Guid.NewGuid().ToString("N") + ".ifc");
            Main.cfgSet(new object[] { "*IFC_EXPORT*", "FILE" }, ifc);
            try {
                Assert.Equal(0, Press("btn_Cancel", () => commands.adsIfcExportDial(null)));
                // On cancel no export runs, so the file must not exist.
                Assert.False(File.Exists(ifc));

                Assert.Equal(1, Press("btn_OK", () => commands.adsIfcExportDial(null)));
                Assert.Equal("ISO-10303-21;", File.ReadAllLines(ifc)[0]);

                // The file is deleted, so that its existence afterwards shows that ExportIfc alone
                // wrote it, using the same setting.
                File.Delete(ifc);
                commands.ExportIfc(null);
                Assert.True(File.Exists(ifc));
            } finally {
                File.Delete(ifc);
            }
        }

        [Fact]
        public void WorkshopBindingsAreSetUpForTheCaptionGiven()
        {
            // Clears the whole *WORKSHOP* tree before the test writes its own keys.
            Main.cfgSet("*WORKSHOP*", null);
            Main.cfgSet(new object[] { "*WORKSHOP*", "CFG" }, "*WORKSHOP_TEST*");
            Main.cfgSet(new object[] { "*WORKSHOP_TEST*", "DWT" }, "T");
            Main.cfgSet(new object[] { "*WORKSHOP_TEST*", "DRAWING", "LAYOUT" }, "L");
            // Declares the AUFTR attribute in the CAPTION of layout L of template T, which
            // *WORKSHOP_TEST* names.
            Main.cfgSet(new object[] { "*DWT*", "T", "LAYOUT", "L", "CAPTION", "ATT", "AUFTR", "VALUE" }, "");
            // T, as the host passes it (no value), attaches the default bindings.
            commands.BarWorkshopAttBinds(Args(new TypedValue(RTSTR, "CAPTION"), new TypedValue(RTT)));
            string bind = null;
            Assert.True(Main.cfgGet(new object[] { "*WORKSHOP_TEST*", "BIND", "CAPTION", "AUFTR" }, ref bind));
            Assert.Equal("CCOM", bind);
            // Only the caption given receives bindings; FRAME receives none.
            Assert.False(Main.cfgGet(new object[] { "*WORKSHOP_TEST*", "BIND", "FRAME", "***" }, ref bind));
        }

        /// <summary>An update source on this machine that counts the checks and publishes 1.0.</summary>
        private static HttpListener UpdateSource(out string url, Action onRequest)
        {
            // A port between 20000 and 39999, picked at random.
            int port = 20000 + new Random().Next(20000);
            url = "http://127.0.0.1:" + port + "/version.txt";
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            // Serves one request after another until the listener stops. GetContext then throws,
            // and the catch ends the thread.
            ThreadPool.QueueUserWorkItem(_ => {
                while (listener.IsListening) {
                    try {
                        HttpListenerContext c = listener.GetContext();
                        // The request is counted before the answer is sent.
                        onRequest();
                        byte[] body = System.Text.Encoding.ASCII.GetBytes("1.0\n");
                        c.Response.OutputStream.Write(body, 0, body.Length);
                        c.Response.Close();
                    } catch (Exception) {
                        return;
                    }
                }
            });
            return listener;
        }

        [Theory]
        [InlineData(1, 1)]
        [InlineData(0, 0)]
        public void InitializeStartsTheUpdateCheckOnlyWhenTheSettingIsOne(int setting, int checks)
        {
            int requests = 0;
            using (HttpListener source = UpdateSource(out string url, () => Interlocked.Increment(ref requests))) {
                Main.cfgSet("ONLINE_UPD_URL", url);
                Main.cfgSet("CURVER", "1.0");
                Main.cfgSet("ONLINE_UPD_MSG", setting);

                IExtensionApplication plugin = new CysatorCommandsPlugin();
                plugin.Initialize();
                // Waits up to 40 × 50 ms = 2 s for the expected number of checks, pumping messages
                // meanwhile.
                for (int i = 0; i < 40 && requests < checks; i++) {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
                // A further pause, so that a check the setting should have prevented still has
                // time to be counted before the assertion.
                Thread.Sleep(200);
                plugin.Terminate();
                Assert.Equal(checks, requests);

                // The same version published: the check on the spot finds nothing, no message.
                commands.adsCheckForUpdates(null);
                // An explicit check reaches the source whatever ONLINE_UPD_MSG holds.
                Assert.Equal(checks + 1, requests);
            }
        }
    }
}
