/*
 * Adds one public static flag, starting true, shared by every dialog instance.
 */
using System.Windows.Forms;

namespace SolriNia.Dialoge
{
	using Cpl.System;
	using Cpl.Drawing;
	using Cpl.Forms.Controls;
    using SolriNia.Basics;

public partial class CysatorFrontDlg : CplForm
{
    /// <summary>
    /// Not readonly, so any code may reset it.
    /// </summary>
    public static bool m_elemValid    = true;
};
}
