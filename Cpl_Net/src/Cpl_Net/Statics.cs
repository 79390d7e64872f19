/*
 * Plain holder for a point and eight doubles; the constructor sets every double to zero and leaves
 * ps unassigned.
 */
namespace Cpl_Net
{
    public class Statics
    {
        public Statics()
        {
            ea = 0;
            rot = 0;
            imin = 0;
            imax = 0;
            ixy = 0;
            iy = 0;
            ix = 0;
            fl = 0;
        }
        public Point3d ps;
        public double fl;
        public double ix;
        public double iy;
        public double ixy;
        public double imax;
        public double imin;
        public double rot;
        public double ea;

    }
}
