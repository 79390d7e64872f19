using System;
using System.Globalization;

namespace Cpl_Net
{
    public partial class Point3d
    {
        //! Non reference constructor.
        public unsafe Point3d(CCplPoint3d* p)
        {
            this.x = p->x;
            this.y = p->y;
            this.z = p->z;
        }

        //! Typed overload that Equals(object) hands on to: the same coordinates, exactly.
        public bool Equals(Point3d other)
        {
            return other != null && x == other.x && y == other.y && z == other.z;
        }

        //! Distance to the point \p p .
        public double distanceTo(Point3d p)
        {
            return subtract(p).length();
        }

        //! Apply the transformation matrix \p mtx . Return itself.
        public unsafe Point3d transformBy(Matrix3d mtx)
        {
            double* m = (double*)NativeModule.MatrixGetElements(mtx.NativePointer());
            double x0 = x, y0 = y, z0 = z;
            x = m[0] * x0 + m[1] * y0 + m[2] * z0 + m[3];
            y = m[4] * x0 + m[5] * y0 + m[6] * z0 + m[7];
            z = m[8] * x0 + m[9] * y0 + m[10] * z0 + m[11];
            return this;
        }

        /// <summary>
        /// "x,y,z", as Vertex.ToString shows its points.
        /// </summary>
        public override string ToString()
        {
            return x.ToString(CultureInfo.InvariantCulture) + "," + y.ToString(CultureInfo.InvariantCulture) + "," + z.ToString(CultureInfo.InvariantCulture);
        }
    }
}
