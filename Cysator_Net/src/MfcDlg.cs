namespace Cysator_Net
{
    /// <summary>
    /// Its members are in MfcDlg.Members.cs.
    /// </summary>
    public partial class MfcDlg
    {
    };
}
