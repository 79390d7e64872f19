namespace SolriNia.Dialoge.Module
{
	public partial class CysatorPanelEditExtendCtrl
	{
		/// <summary>
		/// What a row of the layer list holds (flag of CysatorPanelEditDlg.cysator_panel_sn_lst):
		/// the name and material text and the thickness are in every row; kD adds the overhang
		/// (DX, on the left), kRight the overhang on the right (DXE).
		/// </summary>
		public enum cysator_panel_sn_list_prop
		{
			kNam = 0x20,
			kMatLst = 0x40,
			kD = 0x04,
			kRight = 0x08,
		}
	}
}
