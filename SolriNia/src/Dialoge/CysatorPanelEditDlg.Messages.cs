using System;
using System.Windows.Forms;

namespace SolriNia.Dialoge
{
    public partial class CysatorPanelEditDlg
    {
        /// <summary>
        /// The dialog's private messages 0x401..0x406 come from its tab modules (SendMessage).
        /// Under Mono the window system posts its own message 0x401 (mouse enters the window)
        /// into the queue, which WndProc would take for "close": this filter drops that one
        /// before it reaches the dialog.
        /// </summary>
        private class HostMessageFilter : IMessageFilter
        {
            private readonly Control m_dlg;

            public HostMessageFilter(Control dlg)
            {
                m_dlg = dlg;
            }

            public bool PreFilterMessage(ref Message m)
            {
                return m.Msg == 0x401 && m.HWnd == m_dlg.Handle;
            }
        }

        private HostMessageFilter m_hostFilter;

        protected override void OnHandleCreated(EventArgs e)
        {
            if (Type.GetType("Mono.Runtime") != null && m_hostFilter == null)
            {
                m_hostFilter = new HostMessageFilter(this);
                Application.AddMessageFilter(m_hostFilter);
            }
            base.OnHandleCreated(e);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (m_hostFilter != null)
            {
                Application.RemoveMessageFilter(m_hostFilter);
                m_hostFilter = null;
            }
            base.OnHandleDestroyed(e);
        }
    }
}
