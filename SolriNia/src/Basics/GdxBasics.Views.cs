using System;
using Cpl_Net;

namespace Cpl_CSharp.Basics
{
    public static partial class GdxBasics
    {
        /// <summary>
        /// The coordinate system of a view (FRONT, BACK, LEFT, RIGHT, TOP, BOTTOM, ISO_SW,
        /// ISO_SE, ISO_NE, ISO_NW): its x axis to the right, its y axis up on the screen, its z
        /// axis towards the viewer, in world coordinates. Any other view is the plan (TOP).
        /// </summary>
        public static Matrix3d cpl_g_mtx_view_dir(string view)
        {
            Vector3d z;
            switch ((view ?? "").ToUpper()) {
                case "FRONT":  z = new Vector3d(0, -1, 0); break;
                case "BACK":   z = new Vector3d(0, 1, 0); break;
                case "LEFT":   z = new Vector3d(-1, 0, 0); break;
                case "RIGHT":  z = new Vector3d(1, 0, 0); break;
                case "BOTTOM": z = new Vector3d(0, 0, -1); break;
                case "ISO_SW": z = new Vector3d(-1, -1, 1); break;
                case "ISO_SE": z = new Vector3d(1, -1, 1); break;
                case "ISO_NE": z = new Vector3d(1, 1, 1); break;
                case "ISO_NW": z = new Vector3d(-1, 1, 1); break;
                default:       z = new Vector3d(0, 0, 1); break;
            }
            z = unit(z);
            // x: horizontal; looking along the world z axis, the world x axis (mirrored from below).
            Vector3d x = Math.Abs(z.x) < 1e-9 && Math.Abs(z.y) < 1e-9
                ? new Vector3d(1, 0, 0)
                : unit(new Vector3d(-z.y, z.x, 0));
            if (z.z < 0 && Math.Abs(z.x) < 1e-9 && Math.Abs(z.y) < 1e-9)
                x = new Vector3d(-1, 0, 0);
            Vector3d y = new Vector3d(z.y * x.z - z.z * x.y, z.z * x.x - z.x * x.z, z.x * x.y - z.y * x.x);
            return new Matrix3d().setCoordSystem(new Point3d(0, 0, 0), x, y, z);
        }

        /// <summary>
        /// Draws a shell into gdx: the image of the shell object obj with the coordinate
        /// settings coord (null: the object alone).
        /// </summary>
        public static void cpl_gdx_image_shell(Gdx gdx, DtaFilePointer obj, DtaFilePointer coord)
        {
            if (gdx == null || obj == null)
                return;
            gdx.AddDisplayList(Main.gdx_image_obj(obj.get(null), coord != null ? coord.get(null) : null));
        }

        private static Vector3d unit(Vector3d v)
        {
            double l = Math.Sqrt(v.x * v.x + v.y * v.y + v.z * v.z);
            return new Vector3d(v.x / l, v.y / l, v.z / l);
        }
    }
}
