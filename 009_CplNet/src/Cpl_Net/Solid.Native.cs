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
    }
}
