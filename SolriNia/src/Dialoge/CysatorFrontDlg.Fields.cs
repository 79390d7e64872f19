using System;
using System.Windows.Forms;
using Cpl_Net;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
	/// <summary>
	/// The front's grid helpers: the columns (mullion spaces) and rows (transom spaces) of the
	/// front, the elements (FIELD, KNEWALL, HEADWALL) kept under &lt;class&gt;/&lt;left&gt;/&lt;sill&gt;
	/// with their span HOR x VER, the cells they own, and the checks the field page makes.
	/// </summary>
	public partial class CysatorFrontDlg
	{
		/// <summary>Number of columns: MULLION/INT/NBR + 1.</summary>
		private static int cpl_front_cols(DtaFilePointer front)
		{
			int nbr = 0;
			if (front != null) front.lobjGet(new object[] { "MULLION", "INT", "NBR" }, ref nbr);
			return nbr + 1;
		}

		/// <summary>Number of rows: TRANSOM/INT/NBR + 1.</summary>
		private static int cpl_front_rows(DtaFilePointer front)
		{
			int nbr = 0;
			if (front != null) front.lobjGet(new object[] { "TRANSOM", "INT", "NBR" }, ref nbr);
			return nbr + 1;
		}

		/// <summary>The elements of \p field_class, numbered 0.. in the order of their cells: each
		/// with LEFT, SILL, HOR, VER and its flags. Empty without elements.</summary>
		private DataItem cpl_front_field_lst(DtaFilePointer front, string field_class)
		{
			DataItem lst = new DataItem();
			if (front == null || string.IsNullOrEmpty(field_class)) return lst;
			int n = 0;
			foreach (int[] cell in cpl_front_elem_origins(front, field_class))
			{
				DataItem elem = front.get(new DataKey(new object[] { field_class, cell[0], cell[1] }));
				DataItem itm = elem != null ? elem : new DataItem();
				itm.set("LEFT", cell[0]);
				itm.set("SILL", cell[1]);
				int hor = 1, ver = 1;
				if (!itm.get("HOR", ref hor)) itm.set("HOR", 1);
				if (!itm.get("VER", ref ver)) itm.set("VER", 1);
				lst.set(n++, itm);
			}
			return lst;
		}

		/// <summary>The origin cells {left, sill} of the elements of \p field_class.</summary>
		private static int[][] cpl_front_elem_origins(DtaFilePointer front, string field_class)
		{
			int[][] cells = new int[0][];
			object[] lefts = Main.lobjDir(front, new DataKey(field_class));
			if (lefts == null) return cells;
			foreach (object l in lefts)
			{
				object[] sills = Main.lobjDir(front, new DataKey(new object[] { field_class, l }));
				if (sills == null) continue;
				foreach (object s in sills)
					cells = CplArray.Append(cells, new int[] { Convert.ToInt32(l), Convert.ToInt32(s) });
			}
			Array.Sort(cells, (a, b) => a[1] != b[1] ? a[1].CompareTo(b[1]) : a[0].CompareTo(b[0]));
			return cells;
		}

		/// <summary>The index in cpl_front_field_lst of the element at \p left / \p sill; -1 if none.</summary>
		private int cpl_front_field_act(DtaFilePointer front, string field_class, int left, int sill)
		{
			int[][] cells = cpl_front_elem_origins(front, field_class);
			for (int i = 0; i < cells.Length; i++)
				if (cells[i][0] == left && cells[i][1] == sill) return i;
			return -1;
		}

		/// <summary>The transom axes of the front: index to distance (TRANSOM/INT/DIST).</summary>
		private DataItem cysator_front_field_transoms(DtaFilePointer front)
		{
			return cpl_front_dist_to_mode(front, "TRANSOM", "DIST");
		}

		/// <summary>The mullion axes of the front: index to distance (MULLION/INT/DIST).</summary>
		private DataItem cysator_front_field_mullions(DtaFilePointer front)
		{
			return cpl_front_dist_to_mode(front, "MULLION", "DIST");
		}

		/// <summary>The cells an element at \p left / \p sill spanning \p hor x \p ver owns.</summary>
		private int[][] cpl_front_cell_own(DtaFilePointer front, string field_class, int left, int sill, int hor, int ver)
		{
			int[][] cells = new int[0][];
			if (left == int.MaxValue || sill == int.MaxValue) return cells;
			if (hor == int.MaxValue) hor = 1;
			if (ver == int.MaxValue) ver = 1;
			for (int j = 0; j < ver; j++)
				for (int i = 0; i < hor; i++)
					cells = CplArray.Append(cells, new int[] { left + i, sill + j });
			return cells;
		}

		/// <summary>Every cell the elements of \p field_class own.</summary>
		private int[][] cpl_front_elem_lst(DtaFilePointer front, string field_class)
		{
			int[][] cells = new int[0][];
			foreach (int[] o in cpl_front_elem_origins(front, field_class))
			{
				int hor = 1, ver = 1;
				front.lobjGet(new object[] { field_class, o[0], o[1], "HOR" }, ref hor);
				front.lobjGet(new object[] { field_class, o[0], o[1], "VER" }, ref ver);
				foreach (int[] c in cpl_front_cell_own(front, field_class, o[0], o[1], hor, ver))
					cells = CplArray.Append(cells, c);
			}
			return cells;
		}

		/// <summary>The cells fields may not take: those of the knee walls and head walls.</summary>
		private int[][] cpl_front_cell_locked(DtaFilePointer front)
		{
			int[][] cells = cpl_front_elem_lst(front, "KNEWALL");
			foreach (int[] c in cpl_front_elem_lst(front, "HEADWALL")) cells = CplArray.Append(cells, c);
			return cells;
		}

		/// <summary>The origin of the \p field_class element owning cell \p left / \p sill; null if none.</summary>
		private int[] cpl_front_cell_base(DtaFilePointer front, string field_class, int left, int sill)
		{
			foreach (int[] o in cpl_front_elem_origins(front, field_class))
			{
				int hor = 1, ver = 1;
				front.lobjGet(new object[] { field_class, o[0], o[1], "HOR" }, ref hor);
				front.lobjGet(new object[] { field_class, o[0], o[1], "VER" }, ref ver);
				if (CplArray.Contains<int>(cpl_front_cell_own(front, field_class, o[0], o[1], hor, ver), new int[] { left, sill }))
					return o;
			}
			return null;
		}

		/// <summary>Whether the cells \p cells_new adds to \p cells_old are locked (owned by another
		/// element of any class); the locked ones go to \p locked_cells.</summary>
		private bool cpl_front_cell_islocked(DtaFilePointer front, int[][] cells_old, int[][] cells_new, ref int[][] locked_cells)
		{
			int[][] taken = cpl_front_elem_lst(front, "FIELD");
			foreach (int[] c in cpl_front_cell_locked(front)) taken = CplArray.Append(taken, c);
			locked_cells = new int[0][];
			if (cells_new == null) return false;
			foreach (int[] c in cells_new)
			{
				if (cells_old != null && CplArray.Contains<int>(cells_old, c)) continue;
				if (CplArray.Contains<int>(taken, c)) locked_cells = CplArray.Append(locked_cells, c);
			}
			return locked_cells.Length > 0;
		}

		/// <summary>Where a span \p hor x \p ver at \p left / \p sill leaves the grid: "HOR" past the
		/// last column, "VER" past the last row.</summary>
		private string[] cpl_front_field_chk(DtaFilePointer front, int left, int sill, int hor, int ver)
		{
			string[] ret = new string[0];
			if (left + hor > cpl_front_cols(front)) ret = CplArray.Append(ret, "HOR");
			if (sill + ver > cpl_front_rows(front)) ret = CplArray.Append(ret, "VER");
			return ret;
		}

		/// <summary>The grid check of a knee wall (see cpl_front_field_chk).</summary>
		private string[] cpl_front_knewall_chk(DtaFilePointer front, int left, int sill, int hor, int ver)
		{
			return cpl_front_field_chk(front, left, sill, hor, ver);
		}

		/// <summary>The grid check of a head wall (see cpl_front_field_chk).</summary>
		private string[] cpl_front_headwall_chk(DtaFilePointer front, int left, int sill, int hor, int ver)
		{
			return cpl_front_field_chk(front, left, sill, hor, ver);
		}

		/// <summary>Whether the knee wall cells \p cells_new would fill a whole row of the front.</summary>
		private bool cpl_front_knewall_full(DtaFilePointer front, int[][] cells_old, int[][] cells_new)
		{
			return cpl_front_row_full(front, cells_new);
		}

		/// <summary>Whether the head wall cells \p cells_new would fill a whole row of the front.</summary>
		private bool cpl_front_headwall_full(DtaFilePointer front, int[][] cells_old, int[][] cells_new)
		{
			return cpl_front_row_full(front, cells_new);
		}

		private static bool cpl_front_row_full(DtaFilePointer front, int[][] cells)
		{
			int cols = cpl_front_cols(front);
			if (cols <= 1 || cells == null) return false;
			int rows = cpl_front_rows(front);
			for (int r = 0; r < rows; r++)
			{
				int n = 0;
				foreach (int[] c in cells) if (c[1] == r && c[0] < cols) n++;
				if (n >= cols) return true;
			}
			return false;
		}

		/// <summary>Whether the bar between the element at \p left / \p sill and the one at \p left2 /
		/// \p sill2 (or the cell \p hor / \p ver) is redundant: both sides belong to one element of
		/// \p field_class, or the neighbour has the same span across the bar.</summary>
		private bool cpl_front_chk_bar_redundant(DtaFilePointer front, string field_class, int left, int sill, int? left2, int? sill2, int? hor, int? ver)
		{
			int[] a = cpl_front_cell_base(front, field_class, left, sill);
			if (a == null) return false;
			int[] b = null;
			if (left2.HasValue && sill2.HasValue) b = cpl_front_cell_base(front, field_class, left2.Value, sill2.Value);
			else if (hor.HasValue && ver.HasValue) b = cpl_front_cell_base(front, field_class, hor.Value, ver.Value);
			else return true;
			if (b == null) return false;
			if (CplArray.Equals<int>(a, b)) return true;
			int ha = 1, va = 1, hb = 1, vb = 1;
			front.lobjGet(new object[] { field_class, a[0], a[1], "HOR" }, ref ha);
			front.lobjGet(new object[] { field_class, a[0], a[1], "VER" }, ref va);
			front.lobjGet(new object[] { field_class, b[0], b[1], "HOR" }, ref hb);
			front.lobjGet(new object[] { field_class, b[0], b[1], "VER" }, ref vb);
			return (a[1] == b[1] && va == vb) || (a[0] == b[0] && ha == hb);
		}

		/// <summary>The cells of the fields that hold an INFILL (\p kind "INFILL") or a FRAME.</summary>
		private int[][] cpl_front_infill_frame_lst(DtaFilePointer front, string kind)
		{
			int[][] cells = new int[0][];
			foreach (int[] o in cpl_front_elem_origins(front, "FIELD"))
				if (front.get(new DataKey(new object[] { "FIELD", o[0], o[1], kind })) != null)
					cells = CplArray.Append(cells, o);
			return cells;
		}

		/// <summary>The infill name of the first of \p cells; "" if none.</summary>
		private string cpl_front_first_infill_txt(DtaFilePointer front, int[][] cells)
		{
			string txt = "";
			foreach (int[] c in cells)
				if (front.lobjGet(new object[] { "FIELD", c[0], c[1], "INFILL", "NAME" }, ref txt) && txt.Length > 0) return txt;
			return "";
		}

		/// <summary>Removes the infill named \p infill_txt from every field of \p cells.</summary>
		private void cpl_front_infill_rem(DtaFilePointer front, int[][] cells, string infill_txt)
		{
			foreach (int[] c in cells)
			{
				string txt = "";
				front.lobjGet(new object[] { "FIELD", c[0], c[1], "INFILL", "NAME" }, ref txt);
				if (txt == infill_txt) front.lobjSet(new object[] { "FIELD", c[0], c[1], "INFILL" }, null);
			}
		}

		/// <summary>Removes the frame from every field of \p cells.</summary>
		private void cpl_front_frame_rem(DtaFilePointer front, int[][] cells)
		{
			foreach (int[] c in cells) front.lobjSet(new object[] { "FIELD", c[0], c[1], "FRAME" }, null);
		}

		/// <summary>The infill object another field of the front already holds under the name
		/// \p infill_txt; null if none does.</summary>
		private Ename find_frontplus_infill(DtaFilePointer front, string infill_txt)
		{
			foreach (int[] c in cpl_front_infill_frame_lst(front, "INFILL"))
			{
				string txt = "";
				Ename obj = new Ename();
				if (front.lobjGet(new object[] { "FIELD", c[0], c[1], "INFILL", "NAME" }, ref txt) && txt == infill_txt
					&& front.get(new object[] { "FIELD", c[0], c[1], "INFILL", "OBJ" }, ref obj) && !Ename.isNullOrEmpty(obj))
					return obj;
			}
			return null;
		}

		/// <summary>The cell {left, sill} of the preview layout \p calc (X and Y: the column and row
		/// borders cpl_dcl_image_front1 keeps) under \p pos; null outside.</summary>
		private int[] cpl_front_img_get_field(DataItem calc, Point3d pos)
		{
			if (calc == null) return null;
			double[] xs = null, ys = null;
			if (!calc.get("X", ref xs) || !calc.get("Y", ref ys)) return null;
			for (int i = 0; i + 1 < xs.Length; i++)
				for (int j = 0; j + 1 < ys.Length; j++)
					if (pos.x >= xs[i] && pos.x <= xs[i + 1] && pos.y >= ys[j] && pos.y <= ys[j + 1])
						return new int[] { i, j };
			return null;
		}
	}
}
