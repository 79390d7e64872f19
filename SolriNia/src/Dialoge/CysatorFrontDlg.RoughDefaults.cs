/*
 * Loads the rough-opening values stored under "ROUGH" keys in the FRONT data file and uses them to
 * set the rough section controls on the main page. The height, width, left and right side heights,
 * the ortho flag and the arch are read first, and each side height is capped at the overall
 * height. Transom and mullion lock lists decide whether height and width can be edited. The side
 * values then decide which side, ortho and arch controls are filled or enabled. Finally the front
 * image is redrawn and the file is closed.
 */
using System.Windows.Forms;
using System.Timers;
using Cpl_Net;
using SolriNia.Basics;
using SolriNia.Cmds;
using SolriNia.Persistent;
using SolriNia.Controls;
using SolriNia.SubDialog;

namespace SolriNia.Dialoge
{
	public partial class CysatorFrontDlg : CplForm
	{
		/// <summary>
		/// Each text box below has a pick button whose Enabled state the method keeps equal to the
		/// box's own.
		/// </summary>
		private System.Windows.Forms.CheckBox chk_is_arch;
		private System.Windows.Forms.CheckBox chk_is_ortho;
		private SolriNia.Controls.cplTextBox tb_rough_arch;
		private System.Windows.Forms.Button btn_arch_pick;
		private System.Windows.Forms.CheckBox chk_is_right;
		private System.Windows.Forms.CheckBox chk_is_left;
		private SolriNia.Controls.cplTextBox tb_rough_right;
		private System.Windows.Forms.Button btn_right_pick;
		private SolriNia.Controls.cplTextBox tb_rough_left;
		private System.Windows.Forms.Button btn_left_pick;
		private SolriNia.Controls.cplTextBox tb_rough_height;
		private System.Windows.Forms.Button btn_height_pick;
		private SolriNia.Controls.cplTextBox tb_rough_width;
		private System.Windows.Forms.Button btn_width_pick;
		/// <summary>
		/// pb3 becomes visible when the width is locked, and pb4 when the height is locked.
		/// </summary>
		private System.Windows.Forms.PictureBox pb4;
		private System.Windows.Forms.PictureBox pb3;
		private void cysator_front_main_rough_defaults ()
				/**** FUNCTION: cysator_front_main_rough_defaults.
					(Defines all default values in rough section of main page)
				****/
			{
				// This flag is set before any control changes and cleared only after the file is
				// closed, so it covers every update below.
				this.m_defaults_is_running = true;
				object[] keys;
				{ Ename ea = new Ename ();
				  DtaFilePointer ta = new DtaFilePointer ();
				// The file is opened for read and write only when Main.editObj returns true for
				// "FRONT".
				if (Main.editObj (ref ea, "FRONT"))
					ta = DtaFilePointer.open (DtaType.FRONT, DtaFilePointer.kReadWrite, ea, null);
				// double.MaxValue is the starting value, and for the arch it is later tested to
				// tell whether a stored value was read.
				double rough_height = double.MaxValue;
				keys = new object[] { "ROUGH", "HEIGHT" };
				ta.lobjGet (keys, ref rough_height);
				double rough_width = double.MaxValue;
				keys = new object[] { "ROUGH", "WIDTH" };
				ta.lobjGet (keys, ref rough_width);
				double rough_left = double.MaxValue;
				keys = new object[] { "ROUGH", "LEFT" };
				// A missing left value falls back to the height, and a larger one is capped to it.
				// For example, height 2400 and left 2600 gives 2400, which below counts as no left
				// side.
				if (!ta.lobjGet (keys, ref rough_left)) rough_left = rough_height;
				if (rough_left <= rough_height) rough_left = rough_left;
				else rough_left = rough_height;
				double rough_right = double.MaxValue;
				keys = new object[] { "ROUGH", "RIGHT" };
				// The right value is treated the same way as the left, so it never exceeds the
				// height.
				if (!ta.lobjGet (keys, ref rough_right)) rough_right = rough_height;
				if (rough_right <= rough_height) rough_right = rough_right;
				else rough_right = rough_height;
				bool is_ortho = false;
				int val_is_ortho = 0;
				keys = new object[] { "ROUGH", "ORTHO" };
				// Ortho is on only when the lookup succeeds and the stored integer is exactly 1.
				if (ta.lobjGet (keys, ref val_is_ortho) && val_is_ortho == 1)
					is_ortho = true;
				double rough_arch = double.MaxValue;
				keys = new object[] { "ROUGH", "ARCH" };
				ta.lobjGet (keys, ref rough_arch);
				bool is_split = false;
				bool one_side_defined = false;
				bool one_side_only = false;
				// This is true when exactly one side differs from the height. For example, height
				// 2400, left 2400 and right 2100 gives true.
				if (rough_left == rough_height && rough_right != rough_height) one_side_only = true;
				if (rough_right == rough_height && rough_left != rough_height) one_side_only = true;
				if (one_side_only) one_side_defined = true;
				bool display_arch = false;
				// Arch controls apply when both sides are equal, including both equal to the
				// height, or when only one side is defined.
				if (rough_left == rough_right || one_side_defined) display_arch = true;
				int[] axis_transom = new int[] { };
				axis_transom = cpl_front_axis_locked (ta, "TRANSOM");
				int[] dist_transom = new int[] { };
				dist_transom = cpl_front_dist_locked (ta, "TRANSOM");
				int[] dlo_transom = new int[] { };
				dlo_transom = cpl_front_dlo_locked (ta, "TRANSOM");
				bool is_height_locked;
				// Height is locked if any transom axis, dist or dlo lock list is non-empty.
				if (axis_transom.Length > 0 || dist_transom.Length > 0 || dlo_transom.Length > 0) is_height_locked = true;
				else is_height_locked = false;
				int[] axis_mullion = new int[] { };
				axis_mullion = cpl_front_axis_locked (ta, "MULLION");
				int[] dist_mullion = new int[] { };
				dist_mullion = cpl_front_dist_locked (ta, "MULLION");
				int[] dlo_mullion = new int[] { };
				dlo_mullion = cpl_front_dlo_locked (ta, "MULLION");
				bool is_width_locked;
				if (axis_mullion.Length > 0 || dist_mullion.Length > 0 || dlo_mullion.Length > 0) is_width_locked = true;
				else is_width_locked = false;
				this.tb_rough_width.setVal (rough_width);
				this.tb_rough_width.Enabled = !is_width_locked;
				this.btn_width_pick.Enabled = this.tb_rough_width.Enabled;
				this.pb3.Visible = is_width_locked;
				this.tb_rough_height.setVal (rough_height);
				this.tb_rough_height.Enabled = !is_height_locked;
				this.btn_height_pick.Enabled = this.tb_rough_height.Enabled;
				this.pb4.Visible = is_height_locked;
				// A side equal to the height counts as undefined, so its box is cleared and
				// disabled.
				if (rough_left == rough_height)
				{
					this.chk_is_left.Checked = false;
					this.tb_rough_left.Text = "";
					this.tb_rough_left.Enabled = false;
					this.btn_left_pick.Enabled = false;
				}
				else
				{
					this.chk_is_left.Checked = true;
					this.tb_rough_left.setVal (rough_left);
					this.tb_rough_left.Enabled = true;
					this.btn_left_pick.Enabled = true;
				}
				if (rough_right == rough_height)
				{
					this.chk_is_right.Checked = false;
					this.tb_rough_right.Text = "";
					this.tb_rough_right.Enabled = false;
					this.btn_right_pick.Enabled = false;
				}
				else
				{
					this.chk_is_right.Checked = true;
					this.tb_rough_right.setVal (rough_right);
					this.tb_rough_right.Enabled = true;
					this.btn_right_pick.Enabled = true;
				}
				if (one_side_defined)
				{
					this.chk_is_ortho.Checked = is_ortho;
					this.chk_is_ortho.Enabled = true;
				}
				else
				{
					this.chk_is_ortho.Checked = false;
					this.chk_is_ortho.Enabled = false;
				}
				if (display_arch)
				{
					// When the sides are equal, the arch is height minus side: 2400 and 2100 give
					// 300, and both at height give 0. Otherwise the stored arch is used. Failing
					// that, it is calculated for a one-sided ortho front, and in any other case it
					// is 0.
					if (rough_left == rough_right)
						rough_arch = rough_height - rough_left;
					else if (rough_arch != double.MaxValue)
						rough_arch = rough_arch;
					else if (one_side_defined && is_ortho)
						rough_arch = cpl_front_calc_arch (ta, true);
					else rough_arch = 0.0;
					// A zero arch leaves the checkbox enabled but unchecked, so the user can turn
					// it on.
					if (rough_arch == 0.0)
					{
						this.chk_is_arch.Checked = false;
						this.chk_is_arch.Enabled = true;
						this.tb_rough_arch.Text = "";
						this.tb_rough_arch.Enabled = false;
						this.btn_arch_pick.Enabled = false;
					}
					else if (is_ortho)
					{
						this.chk_is_arch.Checked = false;
						this.chk_is_arch.Enabled = true;
						this.tb_rough_arch.setVal (rough_arch);
						this.tb_rough_arch.Enabled = false;
						this.btn_arch_pick.Enabled = false;
					}
					else
					{
						this.chk_is_arch.Checked = true;
						this.chk_is_arch.Enabled = true;
						this.tb_rough_arch.setVal (rough_arch);
						this.tb_rough_arch.Enabled = true;
						this.btn_arch_pick.Enabled = true;
					}
				}
				else
				{
					this.chk_is_arch.Checked = false;
					this.chk_is_arch.Enabled = false;
					this.tb_rough_arch.Text = "";
					this.tb_rough_arch.Enabled = false;
					this.btn_arch_pick.Enabled = false;
				}
				// The image is redrawn from the still-open file before it is closed.
				cpl_dcl_image_front1 (ta, Main.cfgGet ("*FRONT*"));
				DtaFilePointer.close (ref ta); 	}
				this.m_defaults_is_running = false;
			}
	}

}
