/*
 * Vertex flags, one bit each, combinable with OR; kAllFlags masks eight bits.
 */
namespace Cpl_Net
{
    public enum VertexIntFlag : int
    {
         kNone     = 0,
         kNoTan    = 1 <<0,
         kNoEndThis  = 1<<1,
         kNoEndOther = 1<<2,
         kAllFlags   = 0xFF
    }

}
