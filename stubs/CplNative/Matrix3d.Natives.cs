// Stand-in for the product's native core (not part of this source): the 4x4 matrix arithmetic
// behind Matrix3d. A CCplMatrix3d keeps the sixteen doubles of the matrix row by row at offset 0;
// a point transforms as M * (x, y, z, 1).
using System;

namespace Cpl_Net
{
    public partial class Matrix3d
    {
        private static unsafe void cpl_matrix3d_setToIdentity(CCplMatrix3d* m)
        {
            double* e = (double*)m;
            for (int i = 0; i < 16; i++)
                e[i] = i % 5 == 0 ? 1.0 : 0.0;
        }

        /// <summary>m = m * other.</summary>
        private static unsafe void cpl_matrix3d_multiply(CCplMatrix3d* m, CCplMatrix3d* other)
        {
            double* a = (double*)m, b = (double*)other;
            double* r = stackalloc double[16];
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++) {
                    double s = 0.0;
                    for (int k = 0; k < 4; k++)
                        s += a[i * 4 + k] * b[k * 4 + j];
                    r[i * 4 + j] = s;
                }
            for (int i = 0; i < 16; i++)
                a[i] = r[i];
        }

        /// <summary>Inverts in place (Gauss-Jordan with pivot search); a singular matrix stays as it is.</summary>
        private static unsafe bool cpl_matrix3d_invert(CCplMatrix3d* m)
        {
            double* e = (double*)m;
            double* a = stackalloc double[16];
            double* inv = stackalloc double[16];
            for (int i = 0; i < 16; i++) {
                a[i] = e[i];
                inv[i] = i % 5 == 0 ? 1.0 : 0.0;
            }
            for (int c = 0; c < 4; c++) {
                int piv = c;
                for (int r = c + 1; r < 4; r++)
                    if (Math.Abs(a[r * 4 + c]) > Math.Abs(a[piv * 4 + c]))
                        piv = r;
                if (Math.Abs(a[piv * 4 + c]) < 1e-14)
                    return false;
                if (piv != c)
                    for (int k = 0; k < 4; k++) {
                        double t = a[c * 4 + k]; a[c * 4 + k] = a[piv * 4 + k]; a[piv * 4 + k] = t;
                        t = inv[c * 4 + k]; inv[c * 4 + k] = inv[piv * 4 + k]; inv[piv * 4 + k] = t;
                    }
                double d = a[c * 4 + c];
                for (int k = 0; k < 4; k++) {
                    a[c * 4 + k] /= d;
                    inv[c * 4 + k] /= d;
                }
                for (int r = 0; r < 4; r++) {
                    if (r == c)
                        continue;
                    double f = a[r * 4 + c];
                    if (f == 0.0)
                        continue;
                    for (int k = 0; k < 4; k++) {
                        a[r * 4 + k] -= f * a[c * 4 + k];
                        inv[r * 4 + k] -= f * inv[c * 4 + k];
                    }
                }
            }
            for (int i = 0; i < 16; i++)
                e[i] = inv[i];
            return true;
        }

        /// <summary>Sets the translation column, keeping the rest.</summary>
        private static unsafe void cpl_matrix3d_setTranslation(CCplMatrix3d* m, double x, double y, double z)
        {
            double* e = (double*)m;
            e[3] = x;
            e[7] = y;
            e[11] = z;
        }

        /// <summary>Scale by (sx, sy, sz), then rotate by rot about the z axis.</summary>
        private static unsafe void cpl_matrix3d_setToSRM(CCplMatrix3d* m, double sx, double sy, double sz, double rot)
        {
            double* e = (double*)m;
            cpl_matrix3d_setToIdentity(m);
            double c = Math.Cos(rot), s = Math.Sin(rot);
            e[0] = c * sx; e[1] = -s * sy;
            e[4] = s * sx; e[5] = c * sy;
            e[10] = sz;
        }

        /// <summary>The coordinate system with origin o and axes x, y, z (the columns) into world coordinates.</summary>
        private static unsafe void cpl_matrix3d_setCoordSystem(CCplMatrix3d* m, double* o, double* x, double* y, double* z)
        {
            double* e = (double*)m;
            cpl_matrix3d_setToIdentity(m);
            for (int r = 0; r < 3; r++) {
                e[r * 4 + 0] = x[r];
                e[r * 4 + 1] = y[r];
                e[r * 4 + 2] = z[r];
                e[r * 4 + 3] = o[r];
            }
        }
    }
}
