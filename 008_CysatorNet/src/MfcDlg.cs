namespace Cysator_Net
{
    /// <summary>
    /// Has no members; only the type name is used.
    /// </summary>
    public partial class MfcDlg
    {
    };
}
