// Stand-in for the product's native core (not part of this source): the typed reads and writes of
// the settings (kept in NStore.Cfg, written to the store file on every set), colour texts, unit
// conversion, the drawing's LUNITS and the host's list of drawing scales.
using System;
using System.Globalization;
using System.Linq;

namespace Cpl_Net
{
    public partial class Main
    {
        // ---- settings ----

        /// <summary>
        /// The settings value at a key as a value of type t: string, int, double, bool, Ename,
        /// string[], int[], double[], Ename[], Point3d, or DataItem (a copy of the entry). Whole
        /// numbers and reals read as each other, a whole number as a bool (non-zero is true); other
        /// types must match. False where there is none.
        /// </summary>
        private static unsafe bool cpl_cfg_get(CCplDataKey* key, Type t, ref object val)
        {
            NItem n = NStore.Cfg.Find(NData.Parts(key));
            object v = null;

            if (n == null)
                return false;
            bool num = n.Type == NType.Long || n.Type == NType.Real;
            if (t == typeof(DataItem))
                v = new DataItem(NData.NewItem((NItem)n.Copy()));
            else if (t == typeof(string) && n.Type == NType.String)
                v = (string)n.Value ?? "";
            else if (t == typeof(int) && num)
                v = (int)(long)Convert.ToDouble(n.Value);
            else if (t == typeof(double) && num)
                v = Convert.ToDouble(n.Value);
            else if (t == typeof(bool) && n.Type == NType.Bool)
                v = (bool)n.Value;
            else if (t == typeof(bool) && n.Type == NType.Long)
                v = Convert.ToInt64(n.Value) != 0;
            else if (t == typeof(Ename) && n.Type == NType.Ename && n.Value is long[] e)
                v = new Ename { Low = e[0], High = e[1] };
            else if (t == typeof(Point3d) && n.Type == NType.Point && n.Value is double[] p)
                v = new Point3d(p[0], p[1], p[2]);
            else if (n.Type == NType.Array) {
                if (t == typeof(string[]) && n.Value is string[] sa)
                    v = sa.Clone();
                else if (t == typeof(int[]) && n.Value is int[] ia)
                    v = ia.Clone();
                else if (t == typeof(int[]) && n.Value is double[] da)
                    v = da.Select(x => (int)x).ToArray();
                else if (t == typeof(double[]) && n.Value is double[] db)
                    v = db.Clone();
                else if (t == typeof(double[]) && n.Value is int[] ib)
                    v = ib.Select(x => (double)x).ToArray();
                else if (t == typeof(Ename[]) && n.Value is long[][] ea)
                    v = ea.Select(x => new Ename { Low = x[0], High = x[1] }).ToArray();
            }
            if (v == null)
                return false;
            val = v;
            return true;
        }

        /// <summary>
        /// Sets the settings entry at a key to a value (its type picks the item type), making the
        /// directories on the path; null removes the entry. The store file is written. False where
        /// the value's type is not one the settings hold, or where there was nothing to remove.
        /// </summary>
        private static unsafe bool cpl_cfg_set(CCplDataKey* key, object val)
        {
            var parts = NData.Parts(key);
            NItem n;
            bool done = false;

            if (val == null)
                done = NStore.Cfg.Remove(parts);
            else if ((n = Item(val)) != null) {
                NStore.Cfg.Make(parts).Assign(n);
                done = true;
            }
            NStore.Save();
            return done;
        }

        /// <summary>A managed value as an item; null for a type the data tree does not hold.</summary>
        private static unsafe NItem Item(object val)
        {
            if (val is DataItem d)
                return NData.Item(d.data()) ?? new NItem();
            if (val is string s)
                return new NItem { Type = NType.String, Value = s };
            if (val is int || val is long || val is short || val is Enum)
                return new NItem { Type = NType.Long, Value = Convert.ToInt64(val) };
            if (val is double || val is float)
                return new NItem { Type = NType.Real, Value = Convert.ToDouble(val) };
            if (val is bool b)
                return new NItem { Type = NType.Bool, Value = b };
            if (val is Ename e)
                return new NItem { Type = NType.Ename, Value = new long[] { e.Low, e.High } };
            if (val is Point3d p)
                return new NItem { Type = NType.Point, Value = new double[] { p.x, p.y, p.z } };
            if (val is string[] sa)
                return new NItem { Type = NType.Array, Value = sa.Select(x => x ?? "").ToArray() };
            if (val is int[] ia)
                return new NItem { Type = NType.Array, Value = ia.Clone() };
            if (val is double[] da)
                return new NItem { Type = NType.Array, Value = da.Clone() };
            if (val is Ename[] ea)
                return new NItem { Type = NType.Array, Value = ea.Select(x => new long[] { x.Low, x.High }).ToArray() };
            if (val is VertexArray vl)
                return new NItem { Type = NType.Array, Value = (Native.Peek(vl.data()) as NArray)?.Copy() ?? new NArray(sizeof(CCplVertex)) };
            return null;
        }

        // ---- colours ----

        private static readonly string[] colorNames = { "ByBlock", "Red", "Yellow", "Green", "Cyan", "Blue", "Magenta", "White" };

        /// <summary>The text of a colour: ByBlock, ByLayer, the name of 1 to 7, the index, or r,g,b.</summary>
        private static unsafe char* cpl_color_txt(CCplColor* c)
        {
            if (c == null)
                return null;
            string s;
            if (c->isRgb != 0)
                s = string.Join(",", (c->rgb >> 16) & 255, (c->rgb >> 8) & 255, c->rgb & 255);
            else if (c->aci == 256)
                s = "ByLayer";
            else if (c->aci < colorNames.Length)
                s = colorNames[c->aci];
            else
                s = c->aci.ToString(CultureInfo.InvariantCulture);
            return Native.Chars(s);
        }

        // ---- units ----

        /// <summary>Converts a length between two units; false where either is unitless or unknown.</summary>
        private static unsafe bool cpl_unit_cv(double* val, Cpl.lUnit from, Cpl.lUnit to)
        {
            double f = NUnits.Mm(from), t = NUnits.Mm(to);
            if (f == 0.0 || t == 0.0)
                return false;
            if (f != t)
                *val = *val * f / t;
            return true;
        }

        /// <summary>The drawing's LUNITS.</summary>
        private static Cpl.lFormat acad_lunits() => NUnits.Lunits;
    }
}

internal static unsafe partial class NativeModule
{
    /// <summary>The host's usual scales as paper units to drawing units.</summary>
    private static readonly int[][] scales = {
        new[] { 1, 1 }, new[] { 1, 2 }, new[] { 1, 4 }, new[] { 1, 5 }, new[] { 1, 8 }, new[] { 1, 10 }, new[] { 1, 16 },
        new[] { 1, 20 }, new[] { 1, 30 }, new[] { 1, 40 }, new[] { 1, 50 }, new[] { 1, 100 }, new[] { 2, 1 },
        new[] { 4, 1 }, new[] { 8, 1 }, new[] { 10, 1 }, new[] { 100, 1 },
    };

    /// <summary>The drawing scales into mem: a directory of scale names ("1:50") and their factors.</summary>
    internal static CCplDataItem* AcadScales(CCplDataItem* mem)
    {
        NItem n = new NItem { Type = NType.Dir };
        foreach (int[] s in scales)
            n.Make(new object[] { s[0] + ":" + s[1] }).SetValue(NType.Real, (double)s[0] / s[1]);
        Native.Put(mem, n);
        return mem;
    }
}
