namespace Cpl_Net
{
    //! edge table: the older field names
    public partial class EdgeTab
    {
        //! Alias of QuadBound
        public double qbd
        {
            get { return QuadBound; }
            set { QuadBound = value; }
        }
    }
}
