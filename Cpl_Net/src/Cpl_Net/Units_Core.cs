namespace Cpl_Net
{
    /// <summary>
    /// kUndefined (0) and kCurrent (-1) are sentinels, not actual formats.
    /// </summary>
    public enum lFormat : int
    {
        kScientific = 1,//1.0000e+001
        kDecimal = 2,//10.0000
        kEngineering = 3,//<10'-0"
        kArchitectural = 4,//<10'>
        kFractional = 5,

        // Names the callers use: a general number and a number by precision are decimal.
        kLGeneral = kDecimal,
        kPrecision = kDecimal,

        kUndefined = 0,
        kCurrent = -1,
    }

    /// <summary>
    /// Values are not ordered by size, and kUnitsMax only marks the highest code, 20. Values are
    /// cast directly to the native unit type.
    /// </summary>
    public enum lUnit : int
    {

        kUnitsParsecs = 20,
        kUnitsLightYears = 19,
        kUnitsAstronomical = 18,
        kUnitsGigameters = 17,
        kUnitsHectometers = 16,
        kUnitsDekameters = 15,
        kUnitsDecimeters = 14,
        kUnitsMicrons = 13,
        kUnitsNanometers = 12,
        kUnitsAngstroms = 11,
        kUnitsYards = 10,
        kUnitsMils = 9,
        kUnitsMicroinches = 8,
        kUnitsKilometers = 7,
        kUnitsMeters = 6,
        kUnitsCentimeters = 5,
        kUnitsMillimeters = 4,
        kUnitsMiles = 3,
        kUnitsFeet = 2,
        kUnitsInches = 1,
        kUnitsUndefined = 0,
        kUnitsCurrent = -1,
        kUnitsMax = kUnitsParsecs,

        // Names the callers use. acad_unit_pt is the unit of the drawing's points (the current
        // unit); kLUnit_D (decimal) stands for millimetres, kLUnit_Arch (architectural) for inches.
        kMillimeter = kUnitsMillimeters,
        kMillimeters = kUnitsMillimeters,
        kMilliMeter = kUnitsMillimeters,
        kMm = kUnitsMillimeters,
        units_Millimeter = kUnitsMillimeters,
        acad_unit_mm = kUnitsMillimeters,
        kLUnit_D = kUnitsMillimeters,
        kInch = kUnitsInches,
        acad_unit_in = kUnitsInches,
        kLUnit_Arch = kUnitsInches,
        kCentimeters = kUnitsCentimeters,
        acad_unit_pt = kUnitsCurrent,
    }
}
