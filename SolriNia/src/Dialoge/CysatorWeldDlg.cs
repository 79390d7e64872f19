using System;

using SolriNia.Basics;

namespace SolriNia.Dialoge
{
  /// <summary>
  /// The weld dialog of the plug-in (LISP cysator_weld_dial). Its caller needs only its answer:
  /// m_ret 1 on OK, 0 on Cancel (the base's buttons).
  /// </summary>
  public partial class CysatorWeldDlg : CplForm
  {
    public CysatorWeldDlg()
    {
      InitializeComponent();
      m_isInitialized = true;
    }

    public override void DlgInit()
    {
      setFormText("", "Schweißnaht");
      m_helpTopic = "cysator_weld";
      m_bez = "WELD";

      RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name, "DLG_001", "Ok"));
      RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));
      upd("RSC", Controls);
    }
  }
}
