using System;
using System.Globalization;
using System.Windows.Forms;
using Cpl_Net;

namespace SolriNia.Controls
{
    /// <summary>
    /// How a cplTextBox shows and reads its value: the kind of value, the format flags
    /// (cplTextBox.format bits), the decimals, the number format and the units of the stored and
    /// of the shown value. One object may be changed and handed to several boxes in turn.
    /// </summary>
    public class cplEditProp
    {
        public cplTextBox.type type = cplTextBox.type.kString;
        public int flag = 0;
        public int prec = 2;
        public lFormat format = lFormat.kCurrent;
        public lUnit baseUnits = lUnit.kUnitsUndefined;
        public lUnit dispUnits = lUnit.kUnitsUndefined;
    }

    /// <summary>
    /// Text box for a string or a number. A number is shown through Main.cplRtoS in the box's
    /// format and precision, converted from the stored unit (baseUnits) into the shown unit
    /// (dispUnits, else the drawing's unit); on leaving the box the typed text is read back and
    /// shown again in that form.
    /// </summary>
    public class cplTextBox : TextBox
    {
        public enum type { kString, kInt, kFloat, kAngle }

        /// <summary>Format bits of cplEditProp.flag.</summary>
        public enum format
        {
            kValAbsolute = 0x01,    // the value is taken without its sign
            kValNotNull = 0x02,     // zero is not a value
            kPrecFix = 0x04,        // always prec decimals (else trailing zeros are dropped)
            kShowCulture = 0x08,    // the decimal separator of the current culture
            kShowType = 0x40,       // the unit's short name after the value
        }

        /// <summary>Editing bits of cplEditProp.flag.</summary>
        public static class eflags
        {
            public const int kRunning = 0x100;  // the text is taken as typed, never rewritten on leaving
        }

        private cplEditProp m_prop = new cplEditProp();

        public cplTextBox()
        {
        }

        /// <summary>Takes a copy of the fields of prop as they are now.</summary>
        public void setEditFlags(cplEditProp prop)
        {
            m_prop = new cplEditProp {
                type = prop.type, flag = prop.flag, prec = prop.prec, format = prop.format,
                baseUnits = prop.baseUnits, dispUnits = prop.dispUnits
            };
        }

        public void setFormat(lFormat fmt)
        {
            m_prop.format = fmt;
        }

        public void setLUnits(lUnit baseUnits, lUnit dispUnits)
        {
            m_prop.baseUnits = baseUnits;
            m_prop.dispUnits = dispUnits;
        }

        private bool isNumber
        {
            get { return m_prop.type != type.kString; }
        }

        /// <summary>Shows val (in baseUnits) in the box's form.</summary>
        public void setVal(double val)
        {
            Text = isNumber ? formatVal(val, m_prop.type, m_prop.flag, m_prop.prec, m_prop.format, m_prop.baseUnits, m_prop.dispUnits)
                            : val.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Reads the typed value into val (in baseUnits). False, val unchanged, where the text
        /// holds no number, or zero where zero is no value (kValNotNull).
        /// </summary>
        public bool getVal(ref double val)
        {
            return parseVal(Text, ref val, m_prop.type, m_prop.flag, m_prop.baseUnits, m_prop.dispUnits);
        }

        public bool getVal(ref int val)
        {
            double v = val;
            if (!getVal(ref v))
                return false;
            val = (int)Math.Round(v);
            return true;
        }

        /// <summary>
        /// The unit a value is shown in: disp, else the drawing's unit.
        /// </summary>
        private static lUnit shownUnit(lUnit disp)
        {
            return disp != lUnit.kUnitsUndefined ? disp : Main.acadUnitGet();
        }

        /// <summary>
        /// The text of val (in baseUnits) for a number of type t with the format bits flag:
        /// lengths (kFloat with a base unit) converted into the shown unit, through
        /// Main.cplRtoS in fmt (kInt and kAngle: decimal) with prec decimals.
        /// </summary>
        internal static string formatVal(double val, type t, int flag, int prec, lFormat fmt, lUnit baseUnits, lUnit dispUnits)
        {
            bool converts = t == type.kFloat && baseUnits != lUnit.kUnitsUndefined;
            if ((flag & (int)format.kValAbsolute) != 0)
                val = Math.Abs(val);
            if (converts)
                Main.acad_unit_cv(ref val, baseUnits, shownUnit(dispUnits));

            string s = "";
            if (!Main.cplRtoS(ref s, val, t == type.kFloat ? fmt : lFormat.kDecimal, t == type.kInt ? 0 : prec, (flag & (int)format.kPrecFix) == 0))
                return "";
            if ((flag & (int)format.kShowCulture) != 0)
                s = s.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            if ((flag & (int)format.kShowType) != 0) {
                if (t == type.kAngle)
                    s += "°";
                else if (converts) {
                    string unit = Main.acad_unit_sh(shownUnit(dispUnits));
                    if (!string.IsNullOrEmpty(unit))
                        s += " " + unit;
                }
            }
            return s;
        }

        /// <summary>The value (in baseUnits) of the text of a number of type t; false, val unchanged, where it has none.</summary>
        internal static bool parseVal(string text, ref double val, type t, int flag, lUnit baseUnits, lUnit dispUnits)
        {
            double v;
            if (!parse(text, out v))
                return false;
            if (t == type.kInt)
                v = Math.Round(v);
            if ((flag & (int)format.kValAbsolute) != 0)
                v = Math.Abs(v);
            if ((flag & (int)format.kValNotNull) != 0 && v == 0.0)
                return false;
            if (t == type.kFloat && baseUnits != lUnit.kUnitsUndefined)
                Main.acad_unit_cv(ref v, shownUnit(dispUnits), baseUnits);
            val = v;
            return true;
        }

        /// <summary>
        /// The number at the start of s: either decimal separator, an exponent, the unit's name or
        /// a degree sign after it; feet and inches as 1'-6" or 1'6".
        /// </summary>
        private static bool parse(string s, out double v)
        {
            v = 0.0;
            s = (s ?? "").Trim().Replace(',', '.');
            int ft = s.IndexOf('\'');
            if (ft > 0) {
                double f, i = 0.0;
                string rest = s.Substring(ft + 1).TrimStart('-', ' ').TrimEnd('"', ' ');
                if (!double.TryParse(s.Substring(0, ft), NumberStyles.Float, CultureInfo.InvariantCulture, out f))
                    return false;
                if (rest.Length > 0 && !double.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out i))
                    return false;
                v = f * 12.0 + (f < 0 ? -i : i);
                return true;
            }
            int n = 0;
            while (n < s.Length && (char.IsDigit(s[n]) || s[n] == '.' || s[n] == '-' || s[n] == '+'
                    || ((s[n] == 'e' || s[n] == 'E') && n > 0 && n + 1 < s.Length && (char.IsDigit(s[n + 1]) || s[n + 1] == '-' || s[n + 1] == '+'))))
                n++;
            return n > 0 && double.TryParse(s.Substring(0, n), NumberStyles.Float, CultureInfo.InvariantCulture, out v);
        }

        /// <summary>A number box shows what was typed again in its own form; an unreadable text stays.</summary>
        protected override void OnValidated(EventArgs e)
        {
            if (isNumber && (m_prop.flag & eflags.kRunning) == 0) {
                double v = 0.0;
                if (getVal(ref v))
                    setVal(v);
            }
            base.OnValidated(e);
        }
    }
}
