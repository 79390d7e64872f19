/*
 * Declares fixed-size managed structs that reserve memory for native C++ objects, so managed code
 * can hold and pass pointers to them. Each struct names a single storage field, but the Size in
 * StructLayout sets the whole byte count, so pointer arithmetic and layout use the native size.
 * Structs whose native objects need copying and destruction expose SpecialName Assign and Destroy
 * helpers that forward to Module1 functions. The rest are opaque blocks of bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// 32 bytes: for example, CCplVector3d* p + 1 points 32 bytes further on, even though storage
/// covers only the first 8.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32), NativeCppClass]
public struct CCplVector3d
{
  /// <summary>
  /// The field only gives the struct a body and 8-byte alignment; nothing here reads or writes it
  /// by name.
  /// </summary>
  private long storage;

  [SpecialName]
  public unsafe static void Assign(CCplVector3d* target, CCplVector3d* source)
  {
    Module1.aid(target, source);
  }

  [SpecialName]
  public unsafe static void Destroy(CCplVector3d* target)
  {
    Module1.aic(target);
  }
}

/// <summary>
/// 136 bytes, seventeen times the size of the 8-byte storage field.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 136), NativeCppClass]
public struct CCplMatrix3d
{
  private long storage;

  [SpecialName]
  public static unsafe void Assign(CCplMatrix3d* target, CCplMatrix3d* source)
  {
    Module1.arg(target, source);
  }

  [SpecialName]
  public unsafe static void Destroy(CCplMatrix3d* target)
  {
    Module1.aih(target);
  }
}

/// <summary>
/// 56 bytes, with Assign and Destroy forwarding to aqy and aqz.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 56), NativeCppClass]
public struct CCplVertexArray
{
  private long storage;

  [SpecialName]
  public unsafe static void Assign(CCplVertexArray* target, CCplVertexArray* source)
  {
    Module1.aqy(target, source);
  }

  [SpecialName]
  public unsafe static void Destroy(CCplVertexArray* target)
  {
    Module1.aqz(target);
  }
}

/// <summary>
/// Several records share the 24-byte size, but each is a distinct type, so a pointer to one cannot
/// be passed where another is expected without a cast.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24), NativeCppClass]
public struct NativeRecord24Dc
{
  private long storage;

  [SpecialName]
  public unsafe static void Assign(NativeRecord24Dc* target, NativeRecord24Dc* source)
  {
    Module1.ajh(target, source);
  }

  [SpecialName]
  public unsafe static void Destroy(NativeRecord24Dc* target)
  {
    Module1.aji(target);
  }
}

[StructLayout(LayoutKind.Sequential, Size = 24), NativeCppClass]
public struct CCplPoint3dArray
{
  private long storage;

  [SpecialName]
  public unsafe static void Assign(CCplPoint3dArray* target, CCplPoint3dArray* source)
  {
    Module1.arz(target, source);
  }

  [SpecialName]
  public unsafe static void Destroy(CCplPoint3dArray* target)
  {
    Module1.asx(target);
  }
}

/// <summary>
/// internal, unlike the public 24-byte records, so it can be used only inside this assembly.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24), NativeCppClass]
internal struct NativeRecord24Df
{
  private long storage;

  [SpecialName]
  public unsafe static void Assign(NativeRecord24Df* target, NativeRecord24Df* source)
  {
    Module1.ajb(target, source);
  }

  [SpecialName]
  public unsafe static void Destroy(NativeRecord24Df* target)
  {
    Module1.ajc(target);
  }
}

/// <summary>
/// 40 bytes, the same size as CCplArgs and NativeRecord40 but a separate type with its own Assign
/// and Destroy.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 40), NativeCppClass]
internal struct CCplLineParm
{
  private long storage;

  [SpecialName]
  public unsafe static void Assign(CCplLineParm* target, CCplLineParm* source)
  {
    Module1.avq(target, source);
  }

  [SpecialName]
  public unsafe static void Destroy(CCplLineParm* target)
  {
    Module1.aua(target);
  }
}

/// <summary>
/// From here on the records declare no Assign or Destroy, so no managed helper exists for copying
/// or destroying them.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 30), NativeCppClass]
internal struct NativeRecord30
{
  private long storage;
}

[StructLayout(LayoutKind.Sequential, Size = 32), NativeCppClass]
internal struct NativeRecord32
{
  private long storage;
}

[StructLayout(LayoutKind.Sequential, Size = 33), NativeCppClass]
internal struct NativeRecord33
{
  private long storage;
}

[StructLayout(LayoutKind.Sequential, Size = 35), NativeCppClass]
internal struct NativeRecord35
{
  private long storage;
}

[StructLayout(LayoutKind.Sequential, Size = 37), NativeCppClass]
internal struct NativeRecord37
{
  private long storage;
}

[StructLayout(LayoutKind.Sequential, Size = 39), NativeCppClass]
internal struct NativeRecord39
{
  private long storage;
}

[StructLayout(LayoutKind.Sequential, Size = 40), NativeCppClass]
internal struct NativeRecord40
{
  private long storage;
}

[StructLayout(LayoutKind.Sequential, Size = 41), NativeCppClass]
internal struct NativeRecord41
{
  private long storage;
}

[StructLayout(LayoutKind.Sequential, Size = 50), NativeCppClass]
internal struct NativeRecord50
{
  private long storage;
}

[StructLayout(LayoutKind.Sequential, Size = 52), NativeCppClass]
internal struct NativeRecord52
{
  private long storage;
}

[StructLayout(LayoutKind.Sequential, Size = 53), NativeCppClass]
internal struct NativeRecord53
{
  private long storage;
}

[StructLayout(LayoutKind.Sequential, Size = 54), NativeCppClass]
internal struct NativeRecord54
{
  private long storage;
}

[StructLayout(LayoutKind.Sequential, Size = 55), NativeCppClass]
internal struct NativeRecord55
{
  private long storage;
}

[StructLayout(LayoutKind.Sequential, Size = 56), NativeCppClass]
internal struct NativeRecord56
{
  private long storage;
}

[StructLayout(LayoutKind.Sequential, Size = 58), NativeCppClass]
internal struct NativeRecord58
{
  private long storage;
}

[StructLayout(LayoutKind.Sequential, Size = 59), NativeCppClass]
internal struct NativeRecord59
{
  private long storage;
}

[StructLayout(LayoutKind.Sequential, Size = 60), NativeCppClass]
internal struct NativeRecord60
{
  private long storage;
}

[StructLayout(LayoutKind.Sequential, Size = 61), NativeCppClass]
internal struct NativeRecord61
{
  private long storage;
}

[StructLayout(LayoutKind.Sequential, Size = 63), NativeCppClass]
internal struct NativeRecord63
{
  private long storage;
}

[StructLayout(LayoutKind.Sequential, Size = 66), NativeCppClass]
internal struct NativeRecord66
{
  private long storage;
}

[StructLayout(LayoutKind.Sequential, Size = 73), NativeCppClass]
internal struct NativeRecord73
{
  private long storage;
}

[StructLayout(LayoutKind.Sequential, Size = 78), NativeCppClass]
internal struct NativeRecord78
{
  private long storage;
}

[StructLayout(LayoutKind.Sequential, Size = 80), NativeCppClass]
internal struct NativeRecord80
{
  private long storage;
}

/// <summary>
/// An int field instead of a long gives this 20-byte record 4-byte alignment rather than 8-byte
/// alignment; NativeRecord12Int does the same for 12 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 20), NativeCppClass]
internal struct NativeRecord20Int
{
  private int storage;
}

[StructLayout(LayoutKind.Sequential, Size = 12), NativeCppClass]
internal struct NativeRecord12Int
{
  private int storage;
}

/// <summary>
/// 8 bytes, exactly the size of its storage field.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
internal struct CCplApp
{
  private long storage;
}

[StructLayout(LayoutKind.Sequential, Size = 40), NativeCppClass]
internal struct CCplArgs
{
  private long storage;
}

/// <summary>
/// 16 bytes, the size of two longs.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass]
internal struct CCplArray
{
  private long storage;
}

[StructLayout(LayoutKind.Sequential, Size = 24), NativeCppClass]
internal struct NativeRecord24Di
{
  private long storage;
}

/// <summary>
/// Public, like NativeRecord24Dc, so these 24-byte records can appear in public signatures outside
/// the assembly.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24), NativeCppClass]
public struct NativeRecord24Db
{
  private long storage;
}

[StructLayout(LayoutKind.Sequential, Size = 24), NativeCppClass]
public struct NativeRecord24De
{
  private long storage;
}
