using System.Runtime;


namespace Cpl_Net
{
    public enum LineWeight : int
    {
        /// <summary>
        /// Negative sentinel value; real line weights are not listed here.
        /// </summary>
        kLnWtByLwDefault = -3 // default line weight
    }
}
