/*
 * Declares an empty internal struct whose sequential layout reserves exactly 96 bytes.
 */
using System.Runtime.InteropServices;

namespace Cysator_Net
{
    [StructLayout(LayoutKind.Sequential, Size = 96)]
    internal unsafe struct cysatorDlgEnv_st
    {
    }
}
