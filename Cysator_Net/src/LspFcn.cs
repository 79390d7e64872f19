namespace Cysator_Net
{
    /// <summary>
    /// Its members are in LspFcn.Members.cs.
    /// </summary>
    public partial class LspFcn
    {
    }
}
