using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SolriNia.Basics
{
    /// <summary>
    /// Base of a dialog's tab modules: their resource texts, and the messages they send to the
    /// dialog that hosts them.
    /// </summary>
    public class CplDlgModul : UserControl
    {
        /// <summary>
        /// A control's text by control name (see CplForm.CtrlResourceItem).
        /// </summary>
        public class CtrlResourceItem : CplForm.CtrlResourceItem
        {
            public CtrlResourceItem(string ctrlName, string msgKey, string defaultText)
                : base(ctrlName, msgKey, defaultText)
            {
            }
        }

        protected List<CtrlResourceItem> RSC_MAP = new List<CtrlResourceItem>();

        /// <summary>
        /// "RSC": sets the texts of the controls in c and below from RSC_MAP.
        /// </summary>
        protected void upd(string mode, Control.ControlCollection c)
        {
            if (mode == "RSC")
                CplForm.Apply(RSC_MAP, c, null);
        }

        /// <summary>
        /// Window handle of the form that hosts c.
        /// </summary>
        protected static IntPtr getBaseHandle(Control c)
        {
            return c.FindForm().Handle;
        }

        /// <summary>
        /// Sends a window message to the control with the handle hWnd and returns its result.
        /// </summary>
        protected static IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, string lParam)
        {
            return WindowMessage.Send(hWnd, msg, wParam, lParam);
        }
    }
}

namespace Cpl_NetBase
{
    /// <summary>
    /// Messages a tab module sends to its dialog: reload the defaults, redraw the preview.
    /// </summary>
    public enum MessageType
    {
        CysatorUm_SetPanel = 0x402,
        CysatorUm_UpdPanel = 0x403,
    }
}
