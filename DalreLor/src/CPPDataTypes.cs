/*
 * Fixed-size sequential layouts for native value types, each with static helpers that construct a
 * value from another or destroy it in place through raw pointers. The Size in each StructLayout
 * fixes how many bytes the managed struct occupies, so memory handed to these helpers must be at
 * least that large. Each __ctor runs the struct's own _ctor member on _this, passing the source
 * pointer, and each __dtor runs its _dtor member; neither allocates nor frees the memory itself.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 32)]
public partial struct CBravatecVector3d
{
    /// <summary>
    /// _this must point at 32 writable bytes; for example, __ctor(&amp;dst, &amp;src) leaves dst
    /// built from src by CBravatecVector3d_ctor.
    /// </summary>
    public static unsafe void __ctor(CBravatecVector3d* _this, CBravatecVector3d* v2)
    { _this->CBravatecVector3d_ctor(v2); }
    /// <summary>
    /// Runs the destructor only; the caller still owns the 32 bytes.
    /// </summary>
    public static unsafe void __dtor(CBravatecVector3d* _this)
    { _this->CBravatecVector3d_dtor(); }
}

[StructLayout(LayoutKind.Sequential, Size = 136)]
public partial struct CBravatecMatrix3d
{
    /// <summary>
    /// Same pattern at 136 bytes: mat is the source built into _this.
    /// </summary>
    public static unsafe void __ctor(CBravatecMatrix3d* _this, CBravatecMatrix3d* mat)
    { _this->CBravatecMatrix3d_ctor(mat); }
    public static unsafe void __dtor(CBravatecMatrix3d* _this) { _this->CBravatecMatrix3d_dtor(); }
}

[StructLayout(LayoutKind.Sequential, Size = 56)]
public partial struct CBravatecVertexArray
{
    public static unsafe void __ctor(CBravatecVertexArray* _this, CBravatecVertexArray* other)
    { _this->CBravatecVertexArray_ctor(other); }
    public static unsafe void __dtor(CBravatecVertexArray* _this) { _this->CBravatecVertexArray_dtor(); }
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
public partial struct CBravatecPairData
{
    public static unsafe void __ctor(CBravatecPairData* _this, CBravatecPairData* other)
    { _this->CBravatecPairData_ctor(other); }
    public static unsafe void __dtor(CBravatecPairData* _this) { _this->CBravatecPairData_dtor(); }
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
public partial struct CBravatecPoint3dArray
{
    public static unsafe void __ctor(CBravatecPoint3dArray* _this, CBravatecPoint3dArray* other)
    { _this->CBravatecPoint3dArray_ctor(other); }
    public static unsafe void __dtor(CBravatecPoint3dArray* _this) { _this->CBravatecPoint3dArray_dtor(); }
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal partial struct CBravatecRangeData
{

    /// <summary>
    /// These helpers are internal, so only this assembly can construct or destroy range and
    /// line-parameter values this way.
    /// </summary>
    public static unsafe void __ctor(CBravatecRangeData* _this, CBravatecRangeData* other)
    { _this->CBravatecRangeData_ctor(other); }
    public static unsafe void __dtor(CBravatecRangeData* _this) { _this->CBravatecRangeData_dtor(); }
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal partial struct CBravatecLineParm
{
    public static unsafe void __ctor(CBravatecLineParm* _this, CBravatecLineParm* other)
    { _this->CBravatecLineParm_ctor(other); }
    public static unsafe void __dtor(CBravatecLineParm* _this) { _this->CBravatecLineParm_dtor(); }
}
