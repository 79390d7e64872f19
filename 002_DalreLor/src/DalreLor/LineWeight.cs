using System.Runtime;


namespace DalreLor
{
    public enum LineWeight : int
    {
        /// <summary>
        /// Negative sentinel value; real line weights are not listed here.
        /// </summary>
        kLnWtByLwDefault = -3 // default line weight
    }
}
