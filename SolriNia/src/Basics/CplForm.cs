using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Cpl_Net;

namespace SolriNia.Basics
{
    /// <summary>
    /// Base of the dialogs. It owns the button bar (panel4 with btn_OK, btn_Cancel, btn_Help),
    /// runs DlgInit before the dialog's own Load handlers, and keeps the dialog's answer in m_ret:
    /// OK sets 1 and closes, Cancel sets 0 and closes, and a code the dialog sets before its own
    /// Close stays as it is. The core keeps what its store held when the dialog opened: Cancel, or
    /// closing with m_ret 0, puts it back (the settings and object data as they were); OK or
    /// another code keeps the changes. Hilfe opens m_helpTopic in the dialog's help file.
    /// </summary>
    public class CplForm : Form
    {
        /// <summary>
        /// First private window message; PanelEdit also uses it as a bit mask.
        /// </summary>
        public const int WM_USER = 0x400;

        /// <summary>
        /// The dialog's answer, read by the caller after ShowDialog (0 = nil, 1 = T, else a code).
        /// </summary>
        public int m_ret;
        /// <summary>
        /// Help topic of the dialog.
        /// </summary>
        public string m_helpTopic = "";
        /// <summary>
        /// Help file of the dialog (a key such as "CYSATOR_LOGI"); "" for the common one.
        /// </summary>
        protected string m_helpFile = "";
        /// <summary>
        /// Dialog key ("DRILL", "PANEL_EDIT", ...).
        /// </summary>
        protected string m_bez = "";
        /// <summary>
        /// The current version (CURVER) as the dialog reads it from the settings.
        /// </summary>
        protected string m_curVer = "";
        /// <summary>
        /// Set by the dialog once its controls are built.
        /// </summary>
        protected bool m_isInitialized;
        /// <summary>
        /// Re-entry guard: set while the dialog's defaults are being assigned.
        /// </summary>
        protected bool m_defaults_is_running;
        /// <summary>
        /// Last selected tab.
        /// </summary>
        protected int m_lastSel;
        /// <summary>
        /// Number of projections of the edited object.
        /// </summary>
        protected int m_projects;

        /// <summary>
        /// Resource texts, tooltips and help texts of the controls, by control name.
        /// </summary>
        protected List<CtrlResourceItem> RSC_MAP = new List<CtrlResourceItem>();
        protected List<CtrlResourceItem> TT_MAP = new List<CtrlResourceItem>();
        protected List<CtrlResourceItem> HLP_MAP = new List<CtrlResourceItem>();

        /// <summary>
        /// Button bar.
        /// </summary>
        protected Panel panel4;
        protected Button btn_OK;
        protected Button btn_Cancel;
        protected Button btn_Help;

        /// <summary>
        /// The copy of the store the core keeps while the dialog is open (Main.storeHold); 0: none.
        /// </summary>
        private int m_hold;

        private IContainer baseComponents = new Container();
        private ToolTip toolTip;
        private HelpProvider helpProvider;

        /// <summary>
        /// A control's text: the message msgKey (in the current language), defaultText where the
        /// message table holds none. A key may carry a suffix after a backslash
        /// ("CYSATOR_BUILD_002\\..."), which is appended to the message.
        /// </summary>
        public class CtrlResourceItem
        {
            public string ctrlName;
            public string msgKey;
            public string defaultText;

            public CtrlResourceItem(string ctrlName, string msgKey, string defaultText)
            {
                this.ctrlName = ctrlName;
                this.msgKey = msgKey;
                this.defaultText = defaultText;
            }

            /// <summary>
            /// The text in the current language.
            /// </summary>
            public string text()
            {
                string key = msgKey ?? "";
                string suffix = "";
                int i = key.IndexOf('\\');

                if (i >= 0)
                {
                    suffix = key.Substring(i + 1);
                    key = key.Substring(0, i);
                }
                string msg = key.Length > 0 ? Main.getMsg(key, null) : null;
                return msg != null ? msg + suffix : defaultText;
            }
        }

        public CplForm()
        {
            panel4 = new Panel();
            btn_OK = new Button();
            btn_Cancel = new Button();
            btn_Help = new Button();
            toolTip = new ToolTip(baseComponents);
            helpProvider = new HelpProvider();

            panel4.SuspendLayout();
            SuspendLayout();
            btn_OK.Name = "btn_OK";
            btn_OK.Text = "OK";
            btn_OK.Location = new System.Drawing.Point(0, 0);
            btn_OK.Size = new System.Drawing.Size(75, 23);
            btn_OK.TabIndex = 0;
            btn_OK.Click += new EventHandler(btn_OK_Click);
            btn_Cancel.Name = "btn_Cancel";
            btn_Cancel.Text = "Abbrechen";
            btn_Cancel.Location = new System.Drawing.Point(77, 0);
            btn_Cancel.Size = new System.Drawing.Size(75, 23);
            btn_Cancel.TabIndex = 1;
            btn_Cancel.Click += new EventHandler(btn_Cancel_Click);
            btn_Help.Name = "btn_Help";
            btn_Help.Text = "Hilfe";
            btn_Help.Location = new System.Drawing.Point(154, 0);
            btn_Help.Size = new System.Drawing.Size(75, 23);
            btn_Help.TabIndex = 2;
            btn_Help.Click += new EventHandler(btn_Help_Click);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(231, 24);
            panel4.Controls.Add(btn_OK);
            panel4.Controls.Add(btn_Cancel);
            panel4.Controls.Add(btn_Help);
            Controls.Add(panel4);
            StartPosition = FormStartPosition.CenterParent;
            panel4.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// The dialog's own initialisation (texts, settings, defaults). The base calls it when
        /// the dialog is shown, after the caller has set its public fields and before the dialog's
        /// own Load handlers.
        /// </summary>
        public virtual void DlgInit()
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            if (!DesignMode)
            {
                m_hold = Main.storeHold();
                DlgInit();
                foreach (CtrlResourceItem it in HLP_MAP)
                    foreach (Control c in Controls.Find(it.ctrlName, true))
                        helpProvider.SetHelpString(c, it.text());
            }
            base.OnLoad(e);
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            m_ret = 1;
            Close();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            m_ret = 0;
            Close();
        }

        /// <summary>
        /// Opens the dialog's help topic in its help file (the common one where m_helpFile is "").
        /// </summary>
        private void btn_Help_Click(object sender, EventArgs e)
        {
            string helpFile = "";
            if (Dlg.helpFind(string.IsNullOrEmpty(m_helpFile) ? "CYSATOR" : m_helpFile, ref helpFile))
                Help.ShowHelp(this, helpFile, m_helpTopic);
        }

        /// <summary>
        /// Once the dialog is closed (what its controls write while it closes included), the
        /// store gets back what it held at opening where m_ret is 0, else keeps the changes.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (m_hold != 0)
                Main.storeRelease(m_hold, m_ret == 0);
            m_hold = 0;
        }

        /// <summary>
        /// Applies a resource map to the controls in c and below: "RSC" sets their texts from
        /// RSC_MAP, "TT" their tooltips from TT_MAP.
        /// </summary>
        protected void upd(string mode, Control.ControlCollection c)
        {
            if (mode == "RSC")
                Apply(RSC_MAP, c, null);
            else if (mode == "TT")
                Apply(TT_MAP, c, toolTip);
        }

        /// <summary>
        /// Sets the texts (tip == null) or the tooltips of the controls the items name.
        /// </summary>
        internal static void Apply(IEnumerable<CtrlResourceItem> map, Control.ControlCollection c, ToolTip tip)
        {
            foreach (CtrlResourceItem it in map)
            {
                if (string.IsNullOrEmpty(it.ctrlName))
                    continue;
                string text = it.text();
                foreach (Control ctrl in c.Find(it.ctrlName, true))
                {
                    if (tip != null)
                        tip.SetToolTip(ctrl, text);
                    else
                        ctrl.Text = text;
                }
            }
        }

        /// <summary>
        /// Sets the window title to the message key (def where it has none, or where key is "").
        /// </summary>
        protected void setFormText(string key, string def)
        {
            Text = string.IsNullOrEmpty(key) ? def : Main.getMsg(key, def);
        }

        /// <summary>
        /// The drawing's number format for lengths.
        /// </summary>
        protected lFormat getFormat()
        {
            return Main.lunits();
        }

        /// <summary>
        /// True where the dialog was opened from another dialog (ShowDialog(owner)).
        /// </summary>
        protected bool isSubDlg()
        {
            return Owner != null;
        }

        /// <summary>
        /// Sends a window message to the control with the handle hWnd and returns its result.
        /// </summary>
        protected static IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, string lParam)
        {
            return WindowMessage.Send(hWnd, msg, wParam, lParam);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                baseComponents.Dispose();
                helpProvider.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Window messages between the dialogs and their modules, delivered to the receiving
    /// control's WndProc at once, as SendMessage does (also where there is no user32).
    /// </summary>
    internal static class WindowMessage
    {
        private static readonly MethodInfo wndProc = typeof(Control).GetMethod("WndProc",
            BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { typeof(Message).MakeByRefType() }, null);

        internal static IntPtr Send(IntPtr hWnd, int msg, int wParam, string lParam)
        {
            Control c = Control.FromHandle(hWnd);
            if (c == null)
                return IntPtr.Zero;
            IntPtr lp = lParam != null ? Marshal.StringToHGlobalAuto(lParam) : IntPtr.Zero;
            try
            {
                object[] args = new object[] { Message.Create(hWnd, msg, (IntPtr)wParam, lp) };
                wndProc.Invoke(c, args);
                return ((Message)args[0]).Result;
            }
            finally
            {
                if (lp != IntPtr.Zero)
                    Marshal.FreeHGlobal(lp);
            }
        }
    }

    /// <summary>
    /// The older (Bravatec) name of CplForm.
    /// </summary>
    public class BravatecForm : CplForm
    {
    }
}
