/*
 * Groups four public strings and two Cpl_Net.DataItem references into one mutable holder with no
 * behaviour of its own.
 */
using System;

namespace Cysator_Net
{
    public class CysatorDlgEnv
    {
        public String lang;
        public String helpFile;
        public String helpTopic;
        public String typ;
        public Cpl_Net.DataItem pCplEditData;
        public Cpl_Net.DataItem pCplEditData2;
    };
}
