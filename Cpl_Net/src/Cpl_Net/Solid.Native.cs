using System.Runtime.InteropServices;

namespace Cpl_Net
{
    public partial class Solid
    {
        //! Extrude the region \p reg by \p height with the taper angle \p taper (radians).
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool extrude(Vertex2Array reg, double height, double taper)
        {
            return NativeModule.SolidExtrude(m_pSolid, reg.data(), height, taper);
        }

        //! Project the edges of the solid through \p mtx into the XY plane: \p edges gets every
        //! edge, \p confine the outlines. False where nothing is extruded; \p hidden (drop the
        //! hidden edges) is not modelled by the stand-in.
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool project(Matrix3d mtx, bool hidden, ref Vertex2ArrayEx edges, ref Vertex2ArrayEx confine)
        {
            return NativeModule.SolidProject(m_pSolid, mtx, edges, confine);
        }
    }
}
