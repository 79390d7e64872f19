using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Cpl_Net;

namespace SolriNia.Controls
{
    /// <summary>How a column of a CplDataGridView shows its values (as cplEditProp for a cplTextBox).</summary>
    public class CplColumnProp
    {
        public enum ColumnAlign { A_MiddleLeft, A_MiddleCenter }

        public CplDataGridView.DataType type = CplDataGridView.DataType.kString;
        public int flag = 0;
        public int prec = 2;
        public lFormat format = lFormat.kCurrent;
        public lUnit baseUnits = lUnit.kUnitsUndefined;
        public ColumnAlign align = ColumnAlign.A_MiddleLeft;
    }

    /// <summary>
    /// Grid of text columns, each with its CplColumnProp: numbers in a kFloat column are shown in
    /// its format and read back from the cell's text (lengths in the drawing's unit).
    /// </summary>
    public class CplDataGridView : DataGridView
    {
        public enum DataType { kString, kFloat }
        public enum ColumnType { kTextbox }
        /// <summary>
        /// Format bits of CplColumnProp.flag (the same bits as cplTextBox.format).
        /// </summary>
        public enum FieldFlags
        {
            kAbsolute = cplTextBox.format.kValAbsolute,
            kPrecFix = cplTextBox.format.kPrecFix,
            kShowCulture = cplTextBox.format.kShowCulture,
            kShowType = cplTextBox.format.kShowType,
        }
        /// <summary>
        /// Columns of the layer list: thickness, layer number, material.
        /// </summary>
        public enum Col { D, SNR, MAT }

        private readonly List<CplColumnProp> m_props = new List<CplColumnProp>();

        public CplDataGridView()
        {
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            RowHeadersVisible = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        /// <summary>
        /// Removes every row and column.
        /// </summary>
        public new void Clear()
        {
            Rows.Clear();
            Columns.Clear();
            m_props.Clear();
        }

        /// <summary>
        /// Adds a column: width is the width, or {DataGridViewAutoSizeColumnMode, minimum width,
        /// width}; prop is copied as it is now.
        /// </summary>
        public void InsertColumn(string header, object width, ColumnType t, object items, CplColumnProp prop)
        {
            DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn();
            c.HeaderText = header;
            c.SortMode = DataGridViewColumnSortMode.NotSortable;
            object[] w = width as object[];
            if (w != null) {
                c.AutoSizeMode = (DataGridViewAutoSizeColumnMode)w[0];
                c.MinimumWidth = Math.Max(2, Convert.ToInt32(w[1]));
                c.Width = Math.Max(c.MinimumWidth, Convert.ToInt32(w[2]));
            } else if (width != null)
                c.Width = Convert.ToInt32(width);
            c.DefaultCellStyle.Alignment = prop.align == CplColumnProp.ColumnAlign.A_MiddleCenter
                ? DataGridViewContentAlignment.MiddleCenter : DataGridViewContentAlignment.MiddleLeft;
            Columns.Add(c);
            m_props.Add(copy(prop));
        }

        /// <summary>
        /// Gives a column new properties (copied as they are now): the cells written after it take its form.
        /// </summary>
        public void setColProp(int col, CplColumnProp prop)
        {
            m_props[col] = copy(prop);
            Columns[col].DefaultCellStyle.Alignment = prop.align == CplColumnProp.ColumnAlign.A_MiddleCenter
                ? DataGridViewContentAlignment.MiddleCenter : DataGridViewContentAlignment.MiddleLeft;
        }

        private static CplColumnProp copy(CplColumnProp prop)
        {
            return new CplColumnProp {
                type = prop.type, flag = prop.flag, prec = prop.prec, format = prop.format,
                baseUnits = prop.baseUnits, align = prop.align
            };
        }

        /// <summary>Writes cells into the row (added, with those before it, where missing); numbers in their column's form.</summary>
        public void UpdateLine(int row, object[] cells)
        {
            while (Rows.Count <= row)
                Rows.Add();
            for (int col = 0; col < cells.Length && col < Columns.Count; col++) {
                object v = cells[col];
                if (m_props[col].type == DataType.kFloat && (v is double || v is int || v is float))
                    setVal(row, col, Convert.ToDouble(v));
                else
                    Rows[row].Cells[col].Value = v;
            }
        }

        /// <summary>
        /// Removes the rows from row on.
        /// </summary>
        public void RemoveLinesFrom(int row)
        {
            while (Rows.Count > Math.Max(row, 0))
                Rows.RemoveAt(Rows.Count - 1);
        }

        public void setReadOnly(int row, int col, bool val)
        {
            if (row >= 0 && row < Rows.Count && col >= 0 && col < Columns.Count)
                Rows[row].Cells[col].ReadOnly = val;
        }

        /// <summary>The number in a cell (in its column's base unit); false, val unchanged, where it holds none.</summary>
        public bool getVal(int row, int col, ref double val)
        {
            if (row < 0 || row >= Rows.Count || col < 0 || col >= Columns.Count)
                return false;
            object v = Rows[row].Cells[col].Value;
            if (v is double) {
                if (double.IsNaN((double)v))
                    return false;
                val = (double)v;
                return true;
            }
            CplColumnProp p = m_props[col];
            return cplTextBox.parseVal(v as string, ref val, p.type == DataType.kFloat ? cplTextBox.type.kFloat : cplTextBox.type.kString,
                p.flag, p.baseUnits, lUnit.kUnitsUndefined);
        }

        /// <summary>
        /// Shows val (in its column's base unit) in the cell in its column's form.
        /// </summary>
        public void setVal(int row, int col, double val)
        {
            CplColumnProp p = m_props[col];
            Rows[row].Cells[col].Value = cplTextBox.formatVal(val, cplTextBox.type.kFloat, p.flag, p.prec, p.format, p.baseUnits, lUnit.kUnitsUndefined);
        }
    }
}
