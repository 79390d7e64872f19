namespace Cysator_Net
{
    /// <summary>
    /// Its members are in FCN_LST.Members.cs.
    /// </summary>
    public partial class FCN_LST
    {
    };
}
