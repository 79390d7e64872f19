using System;
using Cpl_Net;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
	/// <summary>
	/// The front's statics the facade dialog (CysatorFrontPlusDlg) calls: the receptor types,
	/// the join nodes, the lot's plan entry of the front and the front's preview.
	/// </summary>
	public partial class CysatorFrontDlg : CplForm
	{
		/// <summary>
		/// The receptor (wall connection) sides of a front, key to description, in the order the
		/// front object keeps them under RECEPTOR/&lt;side&gt;/NBR.
		/// </summary>
		public static DataItem cpl_front_receptor_types()
		{
			DataItem types = new DataItem();
			types.set("HEAD", "Kopfpunkt");
			types.set("SILL", "Fusspunkt");
			types.set("LEFT", "Links");
			types.set("RIGHT", "Rechts");
			return types;
		}

		/// <summary>
		/// Puts the join nodes of the edited front into *FRONT_NODES* (T_JOIN, L_JOIN, I_JOIN),
		/// from the NODES the front object holds; without an edited front there are none.
		/// </summary>
		public static void cpl_front_calc_nodes()
		{
			Ename front = new Ename();
			DataItem nodes = null;
			if (Main.editObj(ref front, "FRONT"))
			{
				DtaFilePointer fp = DtaFilePointer.open(DtaType.xr, DtaFilePointer.kReadWrite, front, null);
				if (fp != null) nodes = fp.get("NODES") as DataItem;
				DtaFilePointer.close(ref fp);
			}
			Main.cfgSet(new object[] { "*FRONT_NODES*" }, nodes);
		}

		/// <summary>
		/// Enters the front in the lot's plan: the lot takes the front's NAME, ORDER and LABEL
		/// (the names the lot's binding list shows and checks for doubles).
		/// </summary>
		public static void cpl_build_front_upd(Ename lot, Ename front)
		{
			if (Ename.isNullOrEmpty(lot) || Ename.isNullOrEmpty(front)) return;
			DtaFilePointer frontFp = DtaFilePointer.open(DtaType.xr, DtaFilePointer.kReadWrite, front, null);
			DtaFilePointer lotFp = DtaFilePointer.open(DtaType.xr, DtaFilePointer.kReadWrite, lot, null);
			foreach (string key in new string[] { "NAME", "ORDER", "LABEL" })
			{
				string val = "";
				frontFp.lobjGet(new object[] { "", key }, ref val);
				lotFp.set(key, val.Length > 0 ? val : null);
			}
			DtaFilePointer.close(ref frontFp);
			DtaFilePointer.close(ref lotFp);
		}

		/// <summary>
		/// Draws the front into \p gdx : its rough opening (ROUGH/WIDTH x ROUGH/HEIGHT, values in
		/// \p parm before those of the object), lower left corner at the origin.
		/// </summary>
		public static void cpl_dcl_image_front(Gdx gdx, DtaFilePointer obj, DataItem parm, Matrix3d mtx)
		{
			double width = 0.0, height = 0.0;
			if (obj != null)
			{
				obj.lobjGet(new object[] { "ROUGH", "WIDTH" }, ref width);
				obj.lobjGet(new object[] { "ROUGH", "HEIGHT" }, ref height);
			}
			if (parm != null)
			{
				parm.get(new object[] { "ROUGH", "WIDTH" }, ref width);
				parm.get(new object[] { "ROUGH", "HEIGHT" }, ref height);
			}
			if (width <= 0.0 || height <= 0.0) return;

			Point3d[] corners = {
				new Point3d(0.0, 0.0, 0.0), new Point3d(width, 0.0, 0.0),
				new Point3d(width, height, 0.0), new Point3d(0.0, height, 0.0) };
			VertexArray outline = new VertexArray();
			for (int i = 0; i < 4; i++) outline.append(new Vertex(corners[i], corners[(i + 1) % 4]));
			gdx.imageVl(null, 0, outline, null, mtx, null);
		}
	}
}
