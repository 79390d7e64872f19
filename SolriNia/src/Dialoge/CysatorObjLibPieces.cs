/*
 * Lists the pieces of an object's data in a grid, a name and a count each, and writes edited
 * counts back on OK. DlgInit reads the PIECES entry names into _pieces and adds one row per name
 * in that order. piecesOk_Click relies on row i still belonging to _pieces[i]; this holds because
 * the grid lets no row be added or deleted. The isModify flag given to the constructor decides
 * both whether the grid can be edited and whether OK is enabled.
 */
using System;
using System.Windows.Forms;
using Cpl_Net;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
    /// <summary>
    /// The pieces of a library object ("Info ..." of the object restore dialog, where the
    /// library type is made of pieces): the entries under PIECES of the object's data, one line
    /// each with its number. Where the caller allows a change, the numbers are edited and OK
    /// writes them back to the object.
    /// </summary>
    public class CysatorObjLibPieces : CplForm
    {
        private string _libType;
        private Ename _obj;
        private bool _isModify;
        /// <summary>
        /// Empty until DlgInit fills it from PIECES; each entry matches the grid row at the same
        /// index.
        /// </summary>
        private object[] _pieces = new object[] { };

        private System.ComponentModel.IContainer components = null;
        private DataGridView piecesGrid;

        public CysatorObjLibPieces(string libtype, Ename obj, bool isModify, string helpTopic)
        {
            _libType = libtype;
            _obj = obj;
            _isModify = isModify;
            m_helpTopic = helpTopic;
            InitializeComponent();
            m_isInitialized = true;
        }

        public override void DlgInit()
        {
            setFormText("CYSATOR_DCL_MAT_072", "Info");
            Main.cfgGet("CURVER", ref m_curVer);
            m_bez = "OBJ_LIB_PIECES";

            RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name, "DLG_001", "Ok"));
            RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));
            upd("RSC", Controls);

            // one line per piece: its name and number
            DtaFilePointer fp = DtaFilePointer.open(DtaType.BGR, DtaFilePointer.kRead, _obj);
            fp.dir("PIECES", ref _pieces);
            foreach (object piece in _pieces)
            {
                int n = 0;
                fp.get(new object[] { "PIECES", piece }, ref n);
                piecesGrid.Rows.Add(Convert.ToString(piece), n);
            }
            DtaFilePointer.close(ref fp);

            // When no change is allowed, the whole grid is read-only and OK is disabled.
            piecesGrid.ReadOnly = !_isModify;
            // The name column stays read-only in every case, because the names key the entries
            // written back.
            piecesGrid.Columns[0].ReadOnly = true;
            btn_OK.Enabled = _isModify;
        }

        /// <summary>
        /// OK (after the base has set m_ret): the numbers back to the object.
        /// </summary>
        private void piecesOk_Click(object sender, EventArgs e)
        {
            // The data is opened for writing only here and is closed after the loop.
            DtaFilePointer fp = DtaFilePointer.open(DtaType.BGR, DtaFilePointer.kReadWrite, _obj);
            for (int i = 0; i < _pieces.Length; i++)
            {
                int n;
                // A cell that parses as an int, such as "3", is written back; text like "abc" or
                // an empty cell is skipped, so the stored number stays.
                if (int.TryParse(Convert.ToString(piecesGrid.Rows[i].Cells[1].Value), out n))
                    fp.set(new object[] { "PIECES", _pieces[i] }, n);
            }
            DtaFilePointer.close(ref fp);
        }

        private void InitializeComponent()
        {
            this.piecesGrid = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.piecesGrid)).BeginInit();
            this.SuspendLayout();
            //
            // piecesGrid
            //
            this.piecesGrid.AllowUserToAddRows = false;
            this.piecesGrid.AllowUserToDeleteRows = false;
            this.piecesGrid.RowHeadersVisible = false;
            this.piecesGrid.Columns.Add("piece", "Teil");
            this.piecesGrid.Columns.Add("count", "Anzahl");
            this.piecesGrid.Location = new System.Drawing.Point(12, 12);
            this.piecesGrid.Name = "piecesGrid";
            this.piecesGrid.Size = new System.Drawing.Size(300, 200);
            this.piecesGrid.TabIndex = 0;
            //
            // panel4
            //
            this.btn_OK.Click += new System.EventHandler(this.piecesOk_Click);
            this.panel4.Location = new System.Drawing.Point(81, 224);
            //
            // CysatorObjLibPieces
            //
            this.ClientSize = new System.Drawing.Size(324, 260);
            this.Controls.Add(this.piecesGrid);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CysatorObjLibPieces";
            ((System.ComponentModel.ISupportInitialize)(this.piecesGrid)).EndInit();
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
