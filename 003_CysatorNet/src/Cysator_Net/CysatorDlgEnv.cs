/*
 * Holds public dialog settings in mutable fields: lang, help file and topic, typ, and two DataItem
 * references, all null until assigned.
 */
using System;

#pragma warning disable CS0661

namespace Cysator_Net
{
    public class CysatorDlgEnv 
    {
        public CysatorDlgEnv() { }
        public String lang;
        public String helpFile;
        public String helpTopic;
        public String typ;
        public Cpl_Net.DataItem pCplEditData;
        public Cpl_Net.DataItem pCplEditData2;
    }
}
