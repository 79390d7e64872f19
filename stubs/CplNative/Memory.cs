// Stand-in for the product's native core (not part of this source): operator new and delete
// under each name the wrapper calls them by.
using System.Runtime.CompilerServices;

internal static unsafe partial class Module1
{
    [SpecialName]
    internal static void* @new(ulong size) => Native.Alloc(size);

    internal static void delete(void* p) => Native.Free(p);
}

internal static unsafe partial class NativeModule
{
    internal static void* @new(long size) => Native.Alloc((ulong)size);

    internal static void* Allocate(long size) => Native.Alloc((ulong)size);
}

namespace Cpl_Net
{
    public partial class Main
    {
        private static unsafe void* allocNativeMemory(long size) => Native.Alloc((ulong)size);

        private static unsafe void freeNativeMemory(void* p) => Native.Free(p);
    }
}
