using System;

namespace Cpl_Net
{
    public partial class Vector3d
    {
        //! Non reference constructor.
        public unsafe Vector3d(CCplVector3d* v)
        {
            double* p = (double*)v;
            this.x = p[0];
            this.y = p[1];
            this.z = p[2];
        }

        //! Length of the vector.
        public double length()
        {
            return Math.Sqrt(x * x + y * y + z * z);
        }

        //! Scale to length 1; a null vector stays as it is. Return itself.
        public Vector3d normalize()
        {
            double l = length();
            if (l > 0.0)
                scale(1.0 / l);
            return this;
        }

        //! Apply the transformation matrix \p mtx (without its translation). Return itself.
        public unsafe Vector3d transformBy(Matrix3d mtx)
        {
            double* m = (double*)NativeModule.MatrixGetElements(mtx.NativePointer());
            double x0 = x, y0 = y, z0 = z;
            x = m[0] * x0 + m[1] * y0 + m[2] * z0;
            y = m[4] * x0 + m[5] * y0 + m[6] * z0;
            z = m[8] * x0 + m[9] * y0 + m[10] * z0;
            return this;
        }

        //! Cross product this x \p v , as a new vector.
        public Vector3d multiply(Vector3d v)
        {
            return new Vector3d(y * v.z - z * v.y, z * v.x - x * v.z, x * v.y - y * v.x);
        }
    }
}
