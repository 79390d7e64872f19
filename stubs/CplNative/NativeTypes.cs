// Stand-in for the product's native core (not part of this source): the native types the wrapper
// names and no file of the first commit declares. Each keeps the size the wrapper allocates for it;
// an object type keeps a handle (Native.Obj) in its first bytes, a value type its plain fields.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 64), NativeCppClass]
public struct CCplDataItem
{
    private long storage;

    public enum type { kNone = 0, kList = 1, kDir = 2 }
}

[StructLayout(LayoutKind.Sequential, Size = 40), NativeCppClass]
public struct CCplDataKey
{
    private long storage;

    /// <summary>The result-buffer codes of the key parts.</summary>
    public enum keyType { RTNONE = 5000, RTREAL = 5001, RTSTR = 5005, RTENAME = 5006, RTLONG = 5010, RTDXF0 = 5020 }
}

[StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass]
public struct CCplDtaFilePointer { private long storage; }

/// <summary>Twelve bytes, as DalreLor's raw offsets expect; the handle takes the first eight.</summary>
[StructLayout(LayoutKind.Sequential, Size = 12), NativeCppClass]
public struct CCplString { private long storage; }

/// <summary>A point: x, y and z at offsets 0, 8 and 16.</summary>
[StructLayout(LayoutKind.Sequential, Size = 32), NativeCppClass]
public struct CCplPoint3d { public double x, y, z; }

/// <summary>A vertex: start point, end point and bulge.</summary>
[StructLayout(LayoutKind.Sequential), NativeCppClass]
public struct CCplVertex { public CCplPoint3d p1, p2; public double bulg; }

[StructLayout(LayoutKind.Sequential, Size = 88), NativeCppClass]
public struct CCplVertexArrayEx { private long storage; }

[StructLayout(LayoutKind.Sequential, Size = 152), NativeCppClass]
public struct CCpl_Solid { private long storage; }

/// <summary>A colour: ACI index (0 by block, 256 by layer) and true colour as 0x00RRGGBB.</summary>
[StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass]
public struct CCplColor { public int aci; public int rgb; public int isRgb; }

[StructLayout(LayoutKind.Sequential, Size = 168), NativeCppClass]
public struct CCplLayerProp { private long storage; }

[StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass]
public struct CCplLayerMgr { private long storage; }

[StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass]
public struct CCplMatMgr { private long storage; }

[StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass]
public struct CCplAttributeMgr { private long storage; }

[StructLayout(LayoutKind.Sequential, Size = 40), NativeCppClass]
public struct CCplPoint3dTol { private long storage; }

[StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass]
public struct CCplGDX { private long storage; }

[StructLayout(LayoutKind.Sequential, Size = 96), NativeCppClass]
public struct CCplEdgeTab { private long storage; }

[StructLayout(LayoutKind.Sequential, Size = 40), NativeCppClass]
public struct CCplHatchProp { private long storage; }

/// <summary>The sixteen doubles of a 4x4 matrix, row by row.</summary>
[StructLayout(LayoutKind.Sequential, Size = 128), NativeCppClass]
public struct MatrixElements { private double storage; }

/// <summary>A result-buffer node: a handle to its value in the first bytes.</summary>
[StructLayout(LayoutKind.Sequential, Size = 24), NativeCppClass]
public struct resbuf { private long storage; }

/// <summary>Section values: the centroid (32 bytes), then eight doubles from offset 32.</summary>
[StructLayout(LayoutKind.Sequential, Size = 96), NativeCppClass]
public struct cpl_statics { private long storage; }

[StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass]
public struct _GUID { private long storage; }

public enum __NativeStartupState { __uninitialized, __initializing, __initialized }

// DalreLor's short names for the core's array templates: each keeps a handle to an NArray.
[StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass] internal struct cy { private long storage; } // doubles
[StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass] internal struct cz { private long storage; } // strings
[StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass] internal struct da { private long storage; } // arrays of doubles
[StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass] internal struct dc { private long storage; } // Vertex3Array
[StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass] internal struct de { private long storage; } // Vertex2ArrayEx
[StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass] internal struct dg { private long storage; } // ints
[StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass] internal struct di { private long storage; } // key list
[StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass] internal struct dj { private long storage; } // arrays of strings
[StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass] internal struct dk { private long storage; } // arrays of ints
[StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass] internal struct dl { private long storage; } // point arrays

/// <summary>Records that start with a string.</summary>
[StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass] internal struct data_st { private long storage; }
internal static class db { [StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass] public struct data { private long storage; } }
internal static class eh { [StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass] public struct data { private long storage; } }

/// <summary>An entity name as two ints.</summary>
internal static class f { [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass] public struct eb { public int e0, e1; } }

internal static class CPL
{
    [StructLayout(LayoutKind.Sequential, Size = 32), NativeCppClass] public struct CPtrMap { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 32), NativeCppClass] public struct ds { private long storage; }
}

/// <summary>The core's unit and number-format enums, with the managed enums' values.</summary>
namespace Cpl
{
    internal enum lUnit
    {
        kUnitsUndefined = 0, kUnitsInches = 1, kUnitsFeet = 2, kUnitsMiles = 3, kUnitsMillimeters = 4,
        kUnitsCentimeters = 5, kUnitsMeters = 6, kUnitsKilometers = 7, kUnitsMicroinches = 8, kUnitsMils = 9,
        kUnitsYards = 10, kUnitsAngstroms = 11, kUnitsNanometers = 12, kUnitsMicrons = 13, kUnitsDecimeters = 14,
        kUnitsDekameters = 15, kUnitsHectometers = 16, kUnitsGigameters = 17, kUnitsAstronomical = 18,
        kUnitsLightYears = 19, kUnitsParsecs = 20, kUnitsCurrent = -1,
    }

    internal enum lFormat { kUndefined = 0, kScientific = 1, kDecimal = 2, kEngineering = 3, kArchitectural = 4, kFractional = 5, kCurrent = -1 }
}
