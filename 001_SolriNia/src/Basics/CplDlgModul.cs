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
        //! A control's text by control name (see CplForm.CtrlResourceItem).
        public class CtrlResourceItem : CplForm.CtrlResourceItem
        {
            public CtrlResourceItem(string ctrlName, string msgKey, string defaultText)
                : base(ctrlName, msgKey, defaultText)
            {
            }
        }

        protected List<CtrlResourceItem> RSC_MAP = new List<CtrlResourceItem>();

        //! "RSC": sets the texts of the controls in c and below from RSC_MAP.
        protected void upd(string mode, Control.ControlCollection c)
        {
            if (mode == "RSC")
                CplForm.Apply(RSC_MAP, c, null);
        }

        //! Window handle of the form that hosts c.
        protected static IntPtr getBaseHandle(Control c)
        {
            return c.FindForm().Handle;
        }

        //! Sends a window message to the control with the handle hWnd and returns its result.
        protected static IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, string lParam)
        {
            return WindowMessage.Send(hWnd, msg, wParam, lParam);
        }
    }
}

namespace Cpl_NetBase
{
    //! Messages a tab module sends to its dialog: reload the defaults, redraw the preview.
    public enum MessageType
    {
        CysatorUm_SetPanel = 0x402,
        CysatorUm_UpdPanel = 0x403,
    }
}
