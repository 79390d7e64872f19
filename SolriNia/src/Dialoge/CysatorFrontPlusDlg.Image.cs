using Cpl_Net;
using SolriNia.Controls;

namespace SolriNia.Dialoge
{
	public partial class CysatorFrontPlusDlg
	{
		/// <summary>
		/// The preview of a bar alone (the receptor tab has no glazing).
		/// </summary>
		public static void imageBarFront(CplDisplayImage dpImg, Ename bar, DataItem barParm)
		{
			imageBarFront(dpImg, bar, barParm, null, null);
		}
	}
}
