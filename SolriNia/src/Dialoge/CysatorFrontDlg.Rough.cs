using System;
using Cpl_Net;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
	/// <summary>
	/// The front's rough opening helpers: the locked axes, distances and DLOs of the mullions and
	/// transoms (&lt;typ&gt;/LOCK/AXIS|DIST|DLO), the axis distances (&lt;typ&gt;/INT/DIST) and their
	/// equal division, the input check of a rough value, the arch and the receptors.
	/// </summary>
	public partial class CysatorFrontDlg
	{
		private static int[] cpl_front_lock_lst(DtaFilePointer obj, string typ, string kind)
		{
			int[] ret = new int[0];
			double[] temp = new double[0];
			if (obj != null && obj.cpl_obj_get(new object[] { typ, "LOCK", kind }, out temp) && temp != null)
				foreach (double d in temp) ret = CplArray.Append(ret, Convert.ToInt32(d));
			return ret;
		}

		/// <summary>The locked axes of the mullions or transoms (\p typ).</summary>
		private int[] cpl_front_axis_locked(DtaFilePointer obj, string typ) { return cpl_front_lock_lst(obj, typ, "AXIS"); }

		/// <summary>The locked distances of the mullions or transoms (\p typ).</summary>
		private int[] cpl_front_dist_locked(DtaFilePointer obj, string typ) { return cpl_front_lock_lst(obj, typ, "DIST"); }

		/// <summary>The locked daylight openings of the mullions or transoms (\p typ).</summary>
		private int[] cpl_front_dlo_locked(DtaFilePointer obj, string typ) { return cpl_front_lock_lst(obj, typ, "DLO"); }

		/// <summary>The distances &lt;typ&gt;/INT/&lt;mode&gt; as the axis width calculation uses them
		/// (index to distance); null if there are none.</summary>
		public static DataItem cpl_front_dist_to_mode(DtaFilePointer obj, string typ, string mode)
		{
			if (obj == null) return null;
			return obj.get(new DataKey(new object[] { typ, "INT", mode }));
		}

		/// <summary>The distances \p dis back in the form &lt;typ&gt;/INT/&lt;mode&gt; keeps them.</summary>
		public static DataItem cpl_front_dist_from_mode(DtaFilePointer obj, string typ, string mode, DataItem dis)
		{
			return dis;
		}

		/// <summary>Divides the front's width (MULLION) or height (TRANSOM) into \p nbr + 1 equal
		/// spaces: &lt;typ&gt;/INT/NBR and &lt;typ&gt;/INT/DIST.</summary>
		private static void cpl_front_recalc_dist(DtaFilePointer obj, string typ, int nbr)
		{
			if (obj == null) return;
			double size = 0.0;
			obj.lobjGet(new object[] { "ROUGH", typ == "MULLION" ? "WIDTH" : "HEIGHT" }, ref size);
			if (nbr < 0) nbr = 0;
			obj.lobjSet(new object[] { typ, "INT", "NBR" }, nbr);
			DataItem dis = new DataItem();
			for (int i = 0; i <= nbr; i++) dis.set(i, size / (nbr + 1));
			obj.set(new DataKey(new object[] { typ, "INT", "DIST" }), dis);
		}

		private static int cpl_front_int_nbr(DtaFilePointer obj, string typ)
		{
			int nbr = 0;
			if (obj != null) obj.lobjGet(new object[] { typ, "INT", "NBR" }, ref nbr);
			return nbr;
		}

		/// <summary>Recalculates the mullion spaces (\p nbr mullions, default the front's own).</summary>
		private void cpl_front_recalc_mullion(DtaFilePointer obj, int nbr)
		{
			cpl_front_recalc_dist(obj, "MULLION", nbr);
		}

		private void cpl_front_recalc_mullion(DtaFilePointer obj)
		{
			cpl_front_recalc_dist(obj, "MULLION", cpl_front_int_nbr(obj, "MULLION"));
		}

		/// <summary>Recalculates the transom spaces (\p nbr transoms, default the front's own).</summary>
		private void cpl_front_recalc_transom(DtaFilePointer obj, int nbr)
		{
			cpl_front_recalc_dist(obj, "TRANSOM", nbr);
		}

		private void cpl_front_recalc_transom(DtaFilePointer obj)
		{
			cpl_front_recalc_dist(obj, "TRANSOM", cpl_front_int_nbr(obj, "TRANSOM"));
		}

		/// <summary>Recalculates the mullion and the transom spaces.</summary>
		private void cpl_front_recalc(DtaFilePointer obj)
		{
			cpl_front_recalc_mullion(obj);
			cpl_front_recalc_transom(obj);
		}

		/// <summary>Checks a rough value \p val for \p keys (ROUGH/WIDTH|HEIGHT|LEFT|RIGHT|ARCH|ORTHO):
		/// sizes must be positive, the others not negative. \p isHorizontal tells that the transoms
		/// depend on it, \p isVertical the mullions.</summary>
		private bool cpl_front_chk_input(DtaFilePointer obj, object[] keys, object val, ref bool isHorizontal, ref bool isVertical)
		{
			string what = keys.Length > 1 ? Convert.ToString(keys[1]) : "";
			double d = Convert.ToDouble(val);
			if ((what == "WIDTH" || what == "HEIGHT") ? d <= 0.0 : d < 0.0) return false;
			double left = double.MaxValue, right = double.MaxValue;
			bool shaped = obj != null && (obj.lobjGet(new object[] { "ROUGH", "LEFT" }, ref left)
				| obj.lobjGet(new object[] { "ROUGH", "RIGHT" }, ref right));
			if (what == "WIDTH") { isVertical = true; isHorizontal = shaped; }
			else if (what == "HEIGHT") { isHorizontal = true; isVertical = shaped; }
			else { isHorizontal = true; isVertical = true; }
			return true;
		}

		/// <summary>The arch of a front with one lower side: the height over the lower side.</summary>
		private double cpl_front_calc_arch(DtaFilePointer obj, bool ortho)
		{
			double height = 0.0;
			if (obj == null || !obj.lobjGet(new object[] { "ROUGH", "HEIGHT" }, ref height)) return 0.0;
			double left = height, right = height;
			obj.lobjGet(new object[] { "ROUGH", "LEFT" }, ref left);
			obj.lobjGet(new object[] { "ROUGH", "RIGHT" }, ref right);
			return Math.Max(0.0, height - Math.Min(left, right));
		}

		/// <summary>Sets the receptor sides of \p sides to their depth (RECEPTOR/&lt;side&gt;/DEPTH); a
		/// side of depth 0 loses its receptor bar. With \p recalc the spaces are recalculated.</summary>
		private void cpl_front_chk_receptor(DtaFilePointer obj, CplMap<string, double> sides, bool recalc)
		{
			if (obj == null) return;
			foreach (var side in sides)
			{
				if (side.Value == 0.0)
				{
					obj.lobjSet(new object[] { "RECEPTOR", side.Key, "DEPTH" }, null);
					obj.lobjSet(new object[] { "RECEPTOR", side.Key, "BAR" }, null);
				}
				else obj.lobjSet(new object[] { "RECEPTOR", side.Key, "DEPTH" }, side.Value);
			}
			if (recalc) cpl_front_recalc(obj);
		}
	}
}
