/*
 * Mutable 3D vector with public fields and shared axis constants. normal works on a copy and
 * leaves this vector unchanged, while scale and SetCoordinates modify this vector and return it.
 * asPoint returns a new Point3d with the same coordinates.
 */
namespace Cpl_Net
{
    public partial class Vector3d
    {
        /// <summary>
        /// These shared instances are changed for every caller by scale or SetCoordinates, so copy
        /// them with the copy constructor before calling either.
        /// </summary>
        public static Vector3d kNull = new Vector3d(0.0, 0.0, 0.0);
        public static Vector3d kXAxis = new Vector3d(1.0, 0.0, 0.0);
        public static Vector3d kYAxis = new Vector3d(0.0, 1.0, 0.0);
        public static Vector3d kZAxis = new Vector3d(0.0, 0.0, 1.0);

        public double x;
        public double y;
        public double z;

        public Vector3d(Vector3d other)
        {
            this.x = other.x;
            this.y = other.y;
            this.z = other.z;
        }

        public Vector3d(double x0, double y0, double z0)
        {
            this.x = x0;
            this.y = y0;
            this.z = z0;
        }

        public Vector3d(double x0, double y0)
        {
            this.x = x0;
            this.y = y0;
            this.z = 0.0;
        }

        public Vector3d()
        {
            this.z = 0.0;
            this.y = 0.0;
            this.x = 0.0;
        }

        public Vector3d SetCoordinates(double x0, double y0, double z0)
        {
            this.x = x0;
            this.y = y0;
            this.z = z0;
            return this;
        }

        public Vector3d normal()
        {
            // normalize runs on a copy, so this vector keeps its length and direction.
            return new Vector3d(this).normalize();
        }

        public Vector3d scale(double scale)
        {
            // Scales in place: (1,2,3).scale(2) turns this into (2,4,6) and returns the same
            // object.
            this.x = (this.x * scale);
            this.y = (this.y * scale);
            this.z = (this.z * scale);
            return this;
        }

        public Point3d asPoint()
        {
            return new Point3d(this.x, this.y, this.z);
        }
    }
}
