using System;

namespace Cpl_Net
{
    public partial class Main
    {
        /// <summary>
        /// Converts a length from the unit from to the unit to. False, val unchanged, where either
        /// unit is unitless or unknown.
        /// </summary>
        public static unsafe bool acad_unit_cv(ref double val, lUnit from, lUnit to)
        {
            double v = val;

            if (!cpl_unit_cv(&v, (Cpl.lUnit)from, (Cpl.lUnit)to))
                return false;
            val = v;
            return true;
        }

        //! Converts a length from the unit from to the drawing's unit (INSUNITS).
        public static bool acad_unit_cv(ref double val, lUnit from)
        {
            return acad_unit_cv(ref val, from, acadUnitGet());
        }

        //! The drawing's number format for lengths (LUNITS).
        public static lFormat lunits()
        {
            return (lFormat)acad_lunits();
        }

        /// <summary>
        /// The unit of an object's data: its INSUNIT entry (in the "" entry). Where it holds none,
        /// unit is the drawing's unit and false is returned.
        /// </summary>
        public static bool lobjUnit(DataItem obj, ref lUnit unit)
        {
            int u = 0;

            if (obj != null && obj.get(new object[] { "", "INSUNIT" }, ref u))
            {
                unit = (lUnit)u;
                return true;
            }
            unit = acadUnitGet();
            return false;
        }
    }
}
