namespace Cpl_Net
{
    public partial class Ename
    {
        /// <summary>
        /// The two halves under the names the other layers use.
        /// </summary>
        public long e0 { get { return Low; } set { Low = value; } }
        public long e1 { get { return High; } set { High = value; } }

        //! Instance form of isNullOrEmpty(object): true where either half is zero.
        public bool isNullOrEmpty()
        {
            return isNullOrEmpty(this);
        }

        //! Set from the native pair at \p e .
        public unsafe void set(long* e)
        {
            Low = e[0];
            High = e[1];
        }
    }
}
