// Stand-in for the product's native core (not part of this source): the CAD host's drawing as the
// core sees it. One small model: the system variables with their usual defaults (a metric
// drawing; INSUNITS and LUNITS are the drawing units of NUnits), the dimension styles, the text
// styles, the layers and the types of the entities the code creates (dictionary objects and
// xrecords, whose entity names and types the store keeps with the object data). There is no user
// here: a pick in the drawing takes the next entity name a test queued, else the next one of the
// run's input (the environment variable CPL_PICK: entity names "low,high", separated by spaces),
// else answers as a user who pressed Escape.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

/// <summary>The picks in the drawing: a test's queue first, then the run's input (CPL_PICK).</summary>
public static class CplDrawing
{
    /// <summary>The picks a test queues: each an entity name (low, high), taken in order, one per pick.</summary>
    public static readonly Queue<long[]> Picks = new Queue<long[]>();

    private static readonly Queue<long[]> input = new Queue<long[]>();

    /// <summary>The value of CPL_PICK the input was read from.</summary>
    private static string read;

    /// <summary>The next pick: the next queued one, else the next of CPL_PICK; null (Escape) where none is left.</summary>
    public static long[] Pick()
    {
        string env = Environment.GetEnvironmentVariable("CPL_PICK");
        if (env != read) {
            read = env;
            input.Clear();
            foreach (string e in (env ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                input.Enqueue(e.Split(',').Select(x => long.Parse(x, CultureInfo.InvariantCulture)).ToArray());
        }
        return Picks.Count > 0 ? Picks.Dequeue() : input.Count > 0 ? input.Dequeue() : null;
    }
}

/// <summary>One layer of the layer table.</summary>
internal sealed class NLayer
{
    public CCplColor Color = new CCplColor { aci = 7 };
    public string LineType = "CONTINUOUS";
    public int LineWeight = -3;
    public string Label = "";
}

internal static unsafe class NDrawing
{
    /// <summary>The dimension variables a dimension style holds, with the defaults of a metric drawing.</summary>
    private static readonly Dictionary<string, object> dimDefaults = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase) {
        { "DIMTXT", 2.5 }, { "DIMASZ", 2.5 }, { "DIMSCALE", 1.0 }, { "DIMRND", 0.0 }, { "DIMCLRT", 0 },
        { "DIMZIN", 8 }, { "DIMAZIN", 0 }, { "DIMDEC", 2 }, { "DIMADEC", 0 }, { "DIMTFILL", 0 },
        { "DIMANNO", 0 }, { "DIMLUNIT", 2 }, { "DIMBLK", "" }, { "DIMTXSTY", "Standard" },
    };

    /// <summary>The other system variables the code reads, with their usual defaults.</summary>
    public static readonly Dictionary<string, object> Vars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase) {
        { "DIMSTYLE", "Standard" }, { "CANNOSCALEVALUE", 1.0 }, { "CLAYER", "0" }, { "TEXTSTYLE", "Standard" },
        { "LOGINNAME", Environment.UserName },
    };

    /// <summary>The dimension styles by name, each its dimension variables.</summary>
    public static readonly Dictionary<string, Dictionary<string, object>> DimStyles = new Dictionary<string, Dictionary<string, object>>(StringComparer.OrdinalIgnoreCase);

    /// <summary>The text styles by name: font and height.</summary>
    public static readonly Dictionary<string, Dictionary<string, object>> TextStyles = new Dictionary<string, Dictionary<string, object>>(StringComparer.OrdinalIgnoreCase);

    public static readonly Dictionary<string, NLayer> Layers = new Dictionary<string, NLayer>(StringComparer.OrdinalIgnoreCase);

    /// <summary>The types of the entities made here that are not dictionaries, by entity name.</summary>
    public static Dictionary<Tuple<long, long>, string> Types => NStore.Types;

    /// <summary>The entity picked for editing, by the object type asked for.</summary>
    public static readonly Dictionary<string, long[]> Edited = new Dictionary<string, long[]>(StringComparer.OrdinalIgnoreCase);

    static NDrawing()
    {
        foreach (var d in dimDefaults)
            Vars[d.Key] = d.Value;
        DimStyles["Standard"] = new Dictionary<string, object>(dimDefaults, StringComparer.OrdinalIgnoreCase);
        TextStyles["Standard"] = new Dictionary<string, object> { { "FONT", "txt" }, { "HEIGHT", 0.0 } };
        Layers["0"] = new NLayer();
    }

    /// <summary>A system variable: INSUNITS and LUNITS are the drawing's units; null for one the drawing has not.</summary>
    public static object Get(string name)
    {
        if (string.Equals(name, "INSUNITS", StringComparison.OrdinalIgnoreCase))
            return (int)NUnits.Insunits;
        if (string.Equals(name, "LUNITS", StringComparison.OrdinalIgnoreCase))
            return (int)NUnits.Lunits;
        return name != null && Vars.TryGetValue(name, out object v) ? v : null;
    }

    /// <summary>Sets a whole-number system variable; a real one takes the number as a real. False for one the drawing has not.</summary>
    public static bool Set(string name, int val)
    {
        if (string.Equals(name, "INSUNITS", StringComparison.OrdinalIgnoreCase)) {
            if (!NUnits.Known(val))
                return false;
            NUnits.Insunits = (Cpl.lUnit)val;
            return true;
        }
        if (string.Equals(name, "LUNITS", StringComparison.OrdinalIgnoreCase)) {
            if (val < 1 || val > 5)
                return false;
            NUnits.Lunits = (Cpl.lFormat)val;
            return true;
        }
        if (name == null || !Vars.TryGetValue(name, out object old) || old is string)
            return false;
        Vars[name] = old is double ? (object)(double)val : val;
        return true;
    }

    /// <summary>A value from the settings in the type of the variable it stands for.</summary>
    public static object AsVar(NItem n, object like)
    {
        if (n == null)
            return null;
        if (like is string)
            return n.Type == NType.String ? n.Value : null;
        if (n.Type != NType.Long && n.Type != NType.Real && n.Type != NType.Bool)
            return null;
        double d = n.Type == NType.Bool ? ((bool)n.Value ? 1 : 0) : Convert.ToDouble(n.Value);
        return like is double ? (object)d : (int)d;
    }

    /// <summary>A table record as a directory item: its name and values.</summary>
    public static NItem Record(string name, IEnumerable<KeyValuePair<string, object>> vals)
    {
        NItem n = new NItem { Type = NType.Dir };
        n.Make(new object[] { "NAME" }).SetValue(NType.String, name);
        foreach (var v in vals) {
            NItem c = n.Make(new object[] { v.Key });
            if (v.Value is string s)
                c.SetValue(NType.String, s);
            else if (v.Value is double d)
                c.SetValue(NType.Real, d);
            else
                c.SetValue(NType.Long, Convert.ToInt64(v.Value));
        }
        return n;
    }

    /// <summary>The entity names of the dictionary objects (and xrecords) directly under a dictionary path.</summary>
    public static List<List<object>> DictChildren(IList<object> path)
    {
        List<List<object>> res = new List<List<object>>();
        foreach (List<object> p in NStore.DictPaths) {
            if (p.Count <= path.Count || !path.Select((x, i) => NKey.PartEquals(x, p[i])).All(b => b))
                continue;
            List<object> child = p.Take(path.Count + 1).ToList();
            if (!res.Any(r => NKey.PartEquals(r[path.Count], child[path.Count])))
                res.Add(child);
        }
        return res;
    }
}

namespace Cpl_Net
{
    public partial class Main
    {
        // ---- system variables ----

        private static unsafe object acad_get_var(char* name) => NDrawing.Get(Native.Str(name));

        private static unsafe bool acad_set_var(char* name, int val) => NDrawing.Set(Native.Str(name), val);

        // ---- dimension and text styles ----

        /// <summary>
        /// A variable of a dimension style; where the style is not in the drawing, null, or with
        /// current set the drawing's current value.
        /// </summary>
        private static unsafe object acad_dimstyle_get(char* style, char* var, bool current)
        {
            string v = Native.Str(var), s = Native.Str(style);
            if (s != null && NDrawing.DimStyles.TryGetValue(s, out var vals))
                return v != null && vals.TryGetValue(v, out object r) ? r : null;
            return current ? NDrawing.Get(v) : null;
        }

        /// <summary>The arrow block of a dimension style ("" is the closed filled arrow); null where the style is not in the drawing.</summary>
        private static unsafe char* acad_dimblk_get(char* style)
        {
            string s = Native.Str(style);
            return s != null && NDrawing.DimStyles.TryGetValue(s, out var vals) ? Native.Chars((string)vals["DIMBLK"]) : null;
        }

        /// <summary>The names of a table, sorted; xref: also those of attached drawings ("dwg|name").</summary>
        private static string[] TableNames(IEnumerable<string> names, bool xref) =>
            names.Where(n => xref || n.IndexOf('|') < 0).OrderBy(n => n, StringComparer.OrdinalIgnoreCase).ToArray();

        private static string[] acad_dimstyles_get(bool xref) => TableNames(NDrawing.DimStyles.Keys, xref);

        private static string[] acad_styles_get(bool xref) => TableNames(NDrawing.TextStyles.Keys, xref);

        /// <summary>
        /// Makes a dimension style from the settings ("*DIMSTYLE*", name: its variables), over the
        /// drawing's current values; false where the settings hold none.
        /// </summary>
        private static unsafe bool cpl_dimstyle_load(char* name)
        {
            string s = Native.Str(name);
            NItem cfg = string.IsNullOrEmpty(s) ? null : NStore.Cfg.Find(new object[] { "*DIMSTYLE*", s });
            if (cfg == null || !cfg.IsDir)
                return false;
            Dictionary<string, object> vals = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (string v in NDrawing.DimStyles["Standard"].Keys)
                vals[v] = NDrawing.Get(v);
            foreach (var e in cfg.Entries)
                if (e.Key is string k && vals.ContainsKey(k))
                    vals[k] = NDrawing.AsVar(e.Value, vals[k]) ?? vals[k];
            NDrawing.DimStyles[s] = vals;
            return true;
        }

        /// <summary>A record of a table (LAYER, STYLE, DIMSTYLE) as a directory item in mem; null where there is none.</summary>
        private static unsafe CCplDataItem* acad_tblsearch(char* table, char* name, CCplDataItem* mem)
        {
            string t = Native.Str(table), s = Native.Str(name);
            if (t == null || s == null)
                return null;
            NItem rec = null;
            if (t.Equals("DIMSTYLE", StringComparison.OrdinalIgnoreCase) && NDrawing.DimStyles.TryGetValue(s, out var d))
                rec = NDrawing.Record(s, d);
            else if (t.Equals("STYLE", StringComparison.OrdinalIgnoreCase) && NDrawing.TextStyles.TryGetValue(s, out var ts))
                rec = NDrawing.Record(s, ts);
            else if (t.Equals("LAYER", StringComparison.OrdinalIgnoreCase) && NDrawing.Layers.TryGetValue(s, out NLayer l))
                rec = NDrawing.Record(s, new Dictionary<string, object> {
                    { "COLOR", l.Color.aci }, { "LTYPE", l.LineType }, { "LWEIGHT", l.LineWeight }, { "LABEL", l.Label } });
            if (rec == null)
                return null;
            Native.Put(mem, rec);
            return mem;
        }

        /// <summary>
        /// The height dimension texts get in the drawing: DIMTXT times the dimension scale (for
        /// annotative dimensions, DIMANNO 1, the annotation scale 1 / CANNOSCALEVALUE).
        /// </summary>
        private static double cpl_dim_htxt()
        {
            double txt = Convert.ToDouble(NDrawing.Get("DIMTXT"));
            double scale = Convert.ToInt32(NDrawing.Get("DIMANNO")) == 1 ? 1.0 / Convert.ToDouble(NDrawing.Get("CANNOSCALEVALUE")) : Convert.ToDouble(NDrawing.Get("DIMSCALE"));
            return txt * (scale == 0.0 ? 1.0 : scale);
        }

        // ---- layers ----

        /// <summary>
        /// The layer of a kind of annotation (DIM, LDR; annotative: DIM_ANNO, LDR_ANNO) from the
        /// settings ("*CPL_LAYER*", kind), the current layer where they name none; make: the layer
        /// is made where the drawing has not got it.
        /// </summary>
        private static string cpl_anno_layer(string kind, bool make, bool anno)
        {
            NItem n = NStore.Cfg.Find(new object[] { "*CPL_LAYER*", anno ? kind + "_ANNO" : kind });
            string layer = n != null && n.Type == NType.String && ((string)n.Value).Length > 0 ? (string)n.Value : (string)NDrawing.Get("CLAYER");
            if (make && !NDrawing.Layers.ContainsKey(layer))
                MatLayerMake(layer);
            return layer;
        }

        /// <summary>The colour of a layer into c; false, c unchanged, where the drawing has no such layer.</summary>
        private static unsafe bool acad_layer_color(CCplColor* c, char* layer)
        {
            string s = Native.Str(layer);
            if (c == null || s == null || !NDrawing.Layers.TryGetValue(s, out NLayer l))
                return false;
            *c = l.Color;
            return true;
        }

        /// <summary>
        /// Makes a layer from the settings' layer table ("*CPL_LAYER*", "LAYER", name: a directory
        /// of COLOR, LTYPE, LWEIGHT and LABEL, or a text, its label), with the values of a new layer
        /// where they hold none. A layer the drawing has is left as it is.
        /// </summary>
        private static unsafe bool MatLayerMake(string name)
        {
            if (string.IsNullOrEmpty(name))
                return false;
            if (NDrawing.Layers.ContainsKey(name))
                return true;
            NLayer l = new NLayer();
            NItem cfg = NStore.Cfg.Find(new object[] { "*CPL_LAYER*", "LAYER", name });
            if (cfg != null && cfg.Type == NType.String)
                l.Label = (string)cfg.Value;
            else if (cfg != null && cfg.IsDir) {
                object c = NDrawing.AsVar(cfg.Child("COLOR"), 0);
                CCplColor col = l.Color;
                if (c != null && NativeModule.ColorSetColorIndex(&col, (int)c))
                    l.Color = col;
                object w = NDrawing.AsVar(cfg.Child("LWEIGHT"), 0);
                if (w != null)
                    l.LineWeight = (int)w;
                l.LineType = NDrawing.AsVar(cfg.Child("LTYPE"), "") as string ?? l.LineType;
                l.Label = NDrawing.AsVar(cfg.Child("LABEL"), "") as string ?? l.Label;
            }
            NDrawing.Layers[name] = l;
            return true;
        }

        private static unsafe bool cpl_mat_layer_make(char* name) => MatLayerMake(Native.Str(name));

        /// <summary>The names of the settings' layer table, sorted.</summary>
        private static string[] cpl_mat_layer_all()
        {
            NItem t = NStore.Cfg.Find(new object[] { "*CPL_LAYER*", "LAYER" });
            if (t == null || !t.IsDir)
                return new string[0];
            return t.Entries.Where(e => e.Key is string).Select(e => (string)e.Key).OrderBy(s => s, StringComparer.OrdinalIgnoreCase).ToArray();
        }

        // ---- the host's dialogs and picks ----

        /// <summary>The host's colour dialog: no user here, so it answers as one who takes the colour shown (1), c unchanged.</summary>
        private static unsafe int acad_truecolor_dlg(CCplColor* c) => 1;

        /// <summary>
        /// Picks the object of a type to edit: a queued pick, else the one picked for the type
        /// before, else the next of the run's input; its entity name goes into e and is kept as the
        /// one edited for the type. False (Escape) where there is none.
        /// </summary>
        private static unsafe bool cpl_edit_obj(long* e, char* type)
        {
            string t = Native.Str(type) ?? "";
            long[] p = CplDrawing.Picks.Count > 0 || !NDrawing.Edited.TryGetValue(t, out long[] kept) ? CplDrawing.Pick() : kept;
            if (p == null)
                return false;
            e[0] = p[0];
            e[1] = p[1];
            NDrawing.Edited[t] = new long[] { p[0], p[1] };
            return true;
        }
    }
}
