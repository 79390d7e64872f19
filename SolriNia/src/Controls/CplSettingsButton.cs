using System;
using System.Drawing;
using System.Windows.Forms;
using Cpl_Net;

namespace SolriNia.Controls
{
    /// <summary>
    /// Button that opens a small settings dialog for one value of an object (obj), or of the
    /// dialog's settings (*KEY*) where no object is given. The three buttons below differ only in
    /// the value they edit.
    /// </summary>
    public abstract class CplSettingsButton : Button
    {
        /// <summary>
        /// Name of the value edited, e.g. "LAYER".
        /// </summary>
        protected abstract string valueName { get; }
        /// <summary>
        /// Message id and text of the dialog's title.
        /// </summary>
        protected abstract string titleId { get; }
        protected abstract string titleDef { get; }

        /// <summary>
        /// Opens the settings dialog for key (the dialog's settings name, as "DRILL"). True where
        /// the user confirmed a changed value, which is then written.
        /// </summary>
        public bool openDlg(string key, DtaFilePointer obj = null)
        {
            object[] cfgKey = new object[] { "*" + key + "*", valueName };
            string cur = "";
            if (obj != null ? !obj.get(valueName, ref cur) : !Main.cfgGet(cfgKey, ref cur))
                cur = "";

            using (Form f = new Form())
            using (TextBox tb = new TextBox())
            using (Button ok = new Button())
            using (Button cancel = new Button()) {
                f.Text = Main.getMsg(titleId, titleDef);
                f.FormBorderStyle = FormBorderStyle.FixedDialog;
                f.StartPosition = FormStartPosition.CenterParent;
                f.MinimizeBox = f.MaximizeBox = false;
                f.ShowInTaskbar = false;
                f.ClientSize = new Size(260, 70);
                tb.SetBounds(10, 10, 240, 20);
                tb.Text = cur;
                ok.SetBounds(94, 40, 75, 23);
                ok.Text = Main.getMsg("DLG_001", "Ok");
                ok.DialogResult = DialogResult.OK;
                cancel.SetBounds(175, 40, 75, 23);
                cancel.Text = Main.getMsg("DLG_002", "Abbrechen");
                cancel.DialogResult = DialogResult.Cancel;
                f.Controls.AddRange(new Control[] { tb, ok, cancel });
                f.AcceptButton = ok;
                f.CancelButton = cancel;
                if (f.ShowDialog(FindForm()) != DialogResult.OK || tb.Text == cur)
                    return false;
                if (obj != null)
                    obj.set(valueName, tb.Text);
                else
                    Main.cfgSet(cfgKey, tb.Text);
                return true;
            }
        }
    }

    /// <summary>Settings of the text generation (TXTGEN).</summary>
    public class CplTxtgenButton : CplSettingsButton
    {
        protected override string valueName { get { return "TXTGEN"; } }
        protected override string titleId { get { return "CYSATOR_MFC_MAT_011"; } }
        protected override string titleDef { get { return "Beschriftung"; } }
    }

    /// <summary>Settings of the layer (LAYER).</summary>
    public class CplLayerButton : CplSettingsButton
    {
        protected override string valueName { get { return "LAYER"; } }
        protected override string titleId { get { return "CYSATOR_MFC_MAT_009"; } }
        protected override string titleDef { get { return "Layer"; } }
    }

    /// <summary>Settings of the hatch (HATCH).</summary>
    public class CplHatchButton : CplSettingsButton
    {
        protected override string valueName { get { return "HATCH"; } }
        protected override string titleId { get { return "CYSATOR_MFC_MAT_010"; } }
        protected override string titleDef { get { return "Schraffur"; } }
    }
}
