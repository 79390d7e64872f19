using System;
using System.IO;
using System.Windows.Forms;

using Cpl_Net;

using SolriNia.Basics;

namespace SolriNia.Dialoge
{
  /// <summary>
  /// The IFC-export dialog of the plug-in (LISP cysator_ifc_export_dial): the user chooses the
  /// file the export writes. OK keeps the choice in the settings (*IFC_EXPORT*/FILE, where the
  /// exporter reads it) and answers m_ret 1; Cancel answers 0 and keeps the earlier choice.
  /// </summary>
  public partial class CysatorIfcExportDlg : CplForm
  {
    public CysatorIfcExportDlg()
    {
      InitializeComponent();
      m_isInitialized = true;
    }

    public override void DlgInit()
    {
      setFormText("", "IFC-Export");
      m_helpTopic = "cysator_ifc_export";
      m_bez = "IFC_EXPORT";

      RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name, "DLG_001", "Ok"));
      RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));
      upd("RSC", Controls);

      string file = "";
      Main.cfgGet(new object[] { "*IFC_EXPORT*", "FILE" }, ref file);
      fileTb.Text = file;
      btn_OK.Enabled = fileTb.Text.Length > 0;
    }

    private void fileTb_TextChanged(object sender, EventArgs e)
    {
      // Without a file there is nothing to export to.
      btn_OK.Enabled = fileTb.Text.Length > 0;
    }

    private void browseBtn_Click(object sender, EventArgs e)
    {
      using (SaveFileDialog dlg = new SaveFileDialog())
      {
        dlg.Filter = "IFC (*.ifc)|*.ifc";
        dlg.DefaultExt = "ifc";
        if (fileTb.Text.Length > 0)
        {
          dlg.InitialDirectory = Path.GetDirectoryName(fileTb.Text);
          dlg.FileName = Path.GetFileName(fileTb.Text);
        }
        if (dlg.ShowDialog(this) == DialogResult.OK)
          fileTb.Text = dlg.FileName;
      }
    }

    private void btn_OK_Click(object sender, EventArgs e)
    {
      Main.cfgSet(new object[] { "*IFC_EXPORT*", "FILE" }, fileTb.Text);
    }
  }
}
