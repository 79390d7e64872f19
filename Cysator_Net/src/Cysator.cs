/*
 * Adds a one-argument ObjLabel overload that calls the two-argument form, passing "-1".
 */
using System;

namespace Cysator_Net
{
    public unsafe partial class Cysator
    {
        public static String ObjLabel(Cpl_Net.DataItem pGen)
        {
            return ObjLabel(pGen, "-1");
        }
    }
}
