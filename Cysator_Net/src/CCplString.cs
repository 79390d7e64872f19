/*
 * Declares an internal struct with no fields whose sequential layout reserves exactly 12 bytes.
 */
using System.Runtime.InteropServices;

namespace Cysator_Net
{
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct CCplString
    {
    };
};
