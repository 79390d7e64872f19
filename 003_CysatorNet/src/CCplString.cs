/*
 * Gives managed code a native class with a fixed layout and no fields of its own; allocation and
 * release are passed to Module1, so only pointers to it are handled here.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#pragma warning disable CS0661

#pragma warning disable CS8981

using wchar_t=System.Char;

/// <summary>
/// Size fixes the struct at 12 bytes, so pointers to it step by the native size.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=12)]
[Microsoft.VisualC.MiscellaneousBits(64)]
[NativeCppClass()]
[Microsoft.VisualC.DebugInfoInPDB()]
internal unsafe struct CCplString
{    
    [SpecialName]
    public static void operator_new(CCplString* b, CCplString* d)
    {
        Module1.__new(b, d);
    }

    [SpecialName]
    public static void operator_delete(CCplString* b)
    {
        Module1.__delete(b);
    }
};
