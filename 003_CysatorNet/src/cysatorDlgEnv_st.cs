/*
 * Declares a native structure with no declared fields; its two-pointer delete operator passes both
 * pointers to Module1.__delete.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#pragma warning disable CS0661

#pragma warning disable CS8981

/// <summary>
/// Size fixes the struct at 96 bytes even though no fields are declared.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=96)]
[Microsoft.VisualC.MiscellaneousBits(65)]
[Microsoft.VisualC.DebugInfoInPDB]
[NativeCppClass()]
internal unsafe struct cysatorDlgEnv_st
{    
 [SpecialName]
 public static void operator_delete(cysatorDlgEnv_st* b, cysatorDlgEnv_st* d)
 {
  Module1.__delete(b, d);
 }
};
