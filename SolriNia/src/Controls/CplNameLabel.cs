using System;
using System.Windows.Forms;
using Cpl_Net;

namespace SolriNia.Controls
{
    /// <summary>Shows the name of an object: its NAME, else the name of its LABEL.</summary>
    public class CplNameLabel : Label
    {
        public CplNameLabel()
        {
        }

        public void setTxt(DtaFilePointer obj)
        {
            string s = "";
            if (obj != null && !(obj.get(new object[] { "", "NAME" }, ref s) && s.Length > 0)) {
                s = "";
                if (obj.get(new object[] { "", "LABEL" }, ref s) && s.Length > 0)
                    s = Main.bezGet(s, "-1");
                else
                    s = "";
            }
            Text = s;
        }
    }

    /// <summary>Shows the production system of an object: its PROD and SYS, joined by " / ".</summary>
    public class CplProdSysLabel : Label
    {
        public CplProdSysLabel()
        {
        }

        public void setTxt(DtaFilePointer obj)
        {
            string prod = "", sys = "";
            if (obj != null) {
                if (!obj.get(new object[] { "", "PROD" }, ref prod))
                    prod = "";
                if (!obj.get(new object[] { "", "SYS" }, ref sys))
                    sys = "";
            }
            Text = prod.Length > 0 && sys.Length > 0 ? prod + " / " + sys : prod + sys;
        }
    }
}
