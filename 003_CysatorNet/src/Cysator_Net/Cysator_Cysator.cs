/*
 * A default constructor and a one-argument ObjLabel overload that calls the two-argument form with
 * "-1" as the second argument.
 */
using Cpl_Net;
using System;

#pragma warning disable CS0661

using wchar_t=System.Char;

namespace Cysator_Net
{
    public partial class Cysator
    {
        public Cysator() { }

        public static String ObjLabel(DataItem pGen)
        {
            return Cysator.ObjLabel(pGen, "-1");
        }
    }
}
