/*
 * Mutable 3D point with public coordinate fields. Two-argument constructors and setters put z at
 * 0, and SetCoordinates returns this for chaining. move and subtract build new objects and leave
 * this point unchanged. Equals passes only objects of the identical type on to a typed Equals
 * overload, and GetHashCode XORs the three coordinate hashes.
 */
using System;

namespace Cpl_Net
{
    public partial class Point3d
    {

        /// <summary>
        /// A single shared instance, so SetCoordinates on it would move the origin for every user.
        /// </summary>
        public static Point3d kOrigin = new Point3d();
        public double x;
        public double y;
        public double z;

        public Point3d(double x0, double y0, double z0)
        {
            this.x = x0;
            this.y = y0;
            this.z = z0;
        }

        public Point3d(double x0, double y0)
        {
            this.x = x0;
            this.y = y0;
            this.z = 0.0;
        }

        public Point3d(Point3d other)
        {
            this.x = other.x;
            this.y = other.y;
            this.z = other.z;
        }

        public Point3d()
        {
            this.z = 0.0;
            this.y = 0.0;
            this.x = 0.0;
        }

        public Point3d SetCoordinates(double x0, double y0, double z0)
        {
            this.x = x0;
            this.y = y0;
            this.z = z0;
            return this;
        }

        public Point3d SetCoordinates(double x0, double y0)
        {
            this.x = x0;
            this.y = y0;
            this.z = 0.0;
            return this;
        }

        public override bool Equals(object obj)
        {
            // A null or an object of any other type, including a subclass, is never equal.
            return object.ReferenceEquals(null, obj) ? false : obj.GetType() != this.GetType() ? false : this.Equals((Point3d)obj);
        }

        /// <summary>
        /// XOR ignores order, so (1,2,3) and (3,2,1) get the same hash.
        /// </summary>
        public override int GetHashCode() => this.x.GetHashCode() ^ this.y.GetHashCode() ^ this.z.GetHashCode();

        public Point3d move(Vector3d _v1)
        {
            // Returns a new point offset by the vector, leaving this point as it was.
            return new Point3d((_v1.x + this.x), (_v1.y + this.y), (_v1.z + this.z));
        }

        public Vector3d subtract(Point3d _p2)
        {
            // Gives the vector from _p2 to this point: (5,5,0) minus (2,1,0) gives (3,4,0).
            return new Vector3d((this.x - _p2.x), (this.y - _p2.y), (this.z - _p2.z));
        }

        /// <summary>
        /// Convert to Vector3d
        /// </summary>
        public Vector3d asVector()
        {
            return new Vector3d(this.x, this.y, this.z);
        }
    }
}
