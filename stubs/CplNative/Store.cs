// Stand-in for the product's native core (not part of this source): the data store behind the
// settings (cfgGet/cfgSet) and the object data (DtaFilePointer). Every root is a tree of NItem kept
// in memory: the settings root, one root per object (entity, library object, dictionary record),
// the dictionary objects with the entity names given to them, and the core's cache. The settings,
// the object data and the drawing (its dictionary objects and the types of the entities made) are
// kept in one XML file, whose path the environment variable CPL_CFG_FILE gives (default:
// Cysator/cpl_cfg.xml in the user's application-data folder): read at first use, and again when
// CPL_CFG_FILE names another file; written by Save. Hold keeps a copy of the settings, the object
// data and the dictionary objects, which Release puts back (a dialog cancelled), latest first.
// Another drawing is another such file, whose dictionary objects can be read (DictsOf), or taken
// into the current one with their data (Import), without leaving the current one.
// The core's cache holds the leader subtypes the code names, with their settings keys.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;

internal static class NStore
{
    private static readonly NItem cfg = new NItem { Type = NType.Dir };

    private static readonly Dictionary<string, NItem> objects = new Dictionary<string, NItem>(StringComparer.OrdinalIgnoreCase);

    /// <summary>The path of the file the store was read from.</summary>
    private static string loaded;

    /// <summary>The settings root.</summary>
    public static NItem Cfg
    {
        get {
            Load();
            return cfg;
        }
    }

    /// <summary>
    /// The core's cache (read by cpl_cache_read): the leader subtypes the code names, each with the
    /// settings key its settings are kept under (SOURCE).
    /// </summary>
    public static NItem Cache = new NItem { Type = NType.List, Entries = {
        new KeyValuePair<object, NItem>("GRID", Subtype("*DIM_GRID*")),
        new KeyValuePair<object, NItem>("GRID_OUTL", Subtype("*DIM_GRID_OUTL*")) } };

    private static NItem Subtype(string source) => new NItem { Type = NType.Dir, Entries = {
        new KeyValuePair<object, NItem>("SOURCE", new NItem { Type = NType.String, Value = source }) } };

    /// <summary>Object data roots by object id (see Id).</summary>
    public static Dictionary<string, NItem> Objects
    {
        get {
            Load();
            return objects;
        }
    }

    private static readonly Dictionary<string, long[]> dicts = new Dictionary<string, long[]>(StringComparer.OrdinalIgnoreCase);

    private static readonly List<List<object>> dictPaths = new List<List<object>>();

    private static readonly Dictionary<Tuple<long, long>, string> types = new Dictionary<Tuple<long, long>, string>();

    /// <summary>Dictionary objects by their key path (see Id), each with the entity name given to it.</summary>
    public static Dictionary<string, long[]> Dicts
    {
        get {
            Load();
            return dicts;
        }
    }

    /// <summary>The key paths of the dictionary objects, by id, in the order they were made.</summary>
    public static List<List<object>> DictPaths
    {
        get {
            Load();
            return dictPaths;
        }
    }

    /// <summary>The types of the entities made that are not dictionaries, by entity name.</summary>
    public static Dictionary<Tuple<long, long>, string> Types
    {
        get {
            Load();
            return types;
        }
    }

    private static long lastHandle = 0x1000;

    /// <summary>A copy of the store kept by Hold: the settings, each object's root with a copy of its data, the dictionary objects.</summary>
    private sealed class Held
    {
        public NItem Cfg;
        public List<KeyValuePair<string, NItem[]>> Objects;
        public Dictionary<string, long[]> Dicts;
        public List<List<object>> DictPaths;
    }

    private static readonly List<Held> held = new List<Held>();

    /// <summary>Keeps a copy of what the store holds now; the number returned names it for Release.</summary>
    public static int Hold()
    {
        Load();
        held.Add(new Held {
            Cfg = (NItem)cfg.Copy(),
            Objects = objects.Select(o => new KeyValuePair<string, NItem[]>(o.Key, new[] { o.Value, (NItem)o.Value.Copy() })).ToList(),
            Dicts = new Dictionary<string, long[]>(dicts, StringComparer.OrdinalIgnoreCase),
            DictPaths = dictPaths.Select(p => new List<object>(p)).ToList()
        });
        return held.Count;
    }

    /// <summary>
    /// Drops the copy a Hold gave and those kept after it; with restore set the store gets back
    /// what it held then (each object's data in the root it had, objects made since removed) and
    /// the store file is written.
    /// </summary>
    public static void Release(int hold, bool restore)
    {
        if (hold < 1 || hold > held.Count)
            return;
        Held h = held[hold - 1];
        held.RemoveRange(hold - 1, held.Count - hold + 1);
        if (!restore)
            return;
        cfg.Assign(h.Cfg);
        objects.Clear();
        foreach (var o in h.Objects) {
            o.Value[0].Assign(o.Value[1]);
            objects[o.Key] = o.Value[0];
        }
        dicts.Clear();
        foreach (var d in h.Dicts)
            dicts[d.Key] = d.Value;
        dictPaths.Clear();
        dictPaths.AddRange(h.DictPaths);
        Save();
    }

    /// <summary>The data root of an object; made where missing if create is set, else null.</summary>
    public static NItem Object(string id, bool create)
    {
        if (Objects.TryGetValue(id, out NItem n))
            return n;
        if (!create)
            return null;
        n = new NItem { Type = NType.Dir };
        Objects[id] = n;
        return n;
    }

    /// <summary>
    /// The entity name of the dictionary object at a key path; a new one is given where create is
    /// set, else null.
    /// </summary>
    public static long[] Dict(IList<object> path, bool create)
    {
        string id = Id(path);
        if (Dicts.TryGetValue(id, out long[] e))
            return e;
        if (!create)
            return null;
        lastHandle++;
        e = new long[] { lastHandle, lastHandle };
        Dicts[id] = e;
        DictPaths.Add(new List<object>(path));
        return e;
    }

    /// <summary>A key path as one id: names as given, numbers invariant, entity names as &lt;low,high&gt;.</summary>
    public static string Id(IEnumerable<object> parts)
    {
        return string.Join("|", parts.Select(p => p is long[] e ? "<" + string.Join(",", e) + ">"
            : Convert.ToString(p, CultureInfo.InvariantCulture)));
    }

    /// <summary>The store file: CPL_CFG_FILE, else Cysator/cpl_cfg.xml in the application-data folder.</summary>
    public static string FilePath()
    {
        string path = Environment.GetEnvironmentVariable("CPL_CFG_FILE");
        if (string.IsNullOrEmpty(path))
            path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Cysator", "cpl_cfg.xml");
        return path;
    }

    /// <summary>Reads the settings and the object data from the store file, where it is not the one read last.</summary>
    private static void Load()
    {
        string path = FilePath();
        if (path == loaded)
            return;
        loaded = path;
        cfg.SetValue(NType.Dir, null);
        objects.Clear();
        dicts.Clear();
        dictPaths.Clear();
        types.Clear();
        if (!File.Exists(path))
            return;
        XmlDocument doc = new XmlDocument { PreserveWhitespace = true };
        doc.Load(path);
        // Entity names go on from the last one given, so object data kept here for an earlier
        // entity never lands on a new one.
        if (long.TryParse(doc.DocumentElement.GetAttribute("handseed"), out long seed))
            lastHandle = Math.Max(lastHandle, seed);
        foreach (XmlElement e in doc.DocumentElement.ChildNodes.OfType<XmlElement>()) {
            if (e.Name == "cfg")
                cfg.Assign(NXml.Read(e));
            else if (e.Name == "object")
                objects[e.GetAttribute("id")] = NXml.Read(e);
            else if (e.Name == "dict") {
                List<object> parts = DictPath(e);
                dicts[Id(parts)] = Ename(e);
                dictPaths.Add(parts);
            } else if (e.Name == "entity")
                types[Tuple.Create(Ename(e)[0], Ename(e)[1])] = e.GetAttribute("type");
            // New entity names go on past those of a drawing written by hand (its entities and
            // the objects whose data it holds).
            if (e.HasAttribute("ename"))
                lastHandle = Math.Max(lastHandle, Ename(e).Max());
            else if (NKeyId.Parse(e.GetAttribute("id")) is NKeyId id)
                lastHandle = Math.Max(lastHandle, id.E.Max());
        }
    }

    /// <summary>
    /// The dictionary objects of another drawing (another store file): each key path with its
    /// entity name. The store read here stays as it is; none where the file does not exist or is
    /// no store file.
    /// </summary>
    public static List<KeyValuePair<List<object>, long[]>> DictsOf(string path)
    {
        return Elements(path).Where(x => x.Name == "dict").Select(e => new KeyValuePair<List<object>, long[]>(DictPath(e), Ename(e))).ToList();
    }

    /// <summary>
    /// Takes the dictionary objects of another drawing that take accepts into this one, each under
    /// a new entity name with the data its file holds for it; one at a key path this drawing has
    /// stays as it is. Returns how many came in; the store file is written where any did.
    /// </summary>
    public static int Import(string path, Func<List<object>, bool> take)
    {
        List<XmlElement> top = Elements(path);
        int n = 0;
        foreach (XmlElement e in top.Where(x => x.Name == "dict")) {
            List<object> key = DictPath(e);
            if (!take(key) || Dict(key, false) != null)
                continue;
            string id = Id(new object[] { Ename(e) });
            XmlElement data = top.FirstOrDefault(x => x.Name == "object" && x.GetAttribute("id") == id);
            NItem obj = Object(Id(new object[] { Dict(key, true) }), true);
            if (data != null)
                obj.Assign(NXml.Read(data));
            n++;
        }
        if (n > 0)
            Save();
        return n;
    }

    /// <summary>The top elements of another store file; none where the file does not exist or is no XML.</summary>
    private static List<XmlElement> Elements(string path)
    {
        if (!File.Exists(path))
            return new List<XmlElement>();
        XmlDocument doc = new XmlDocument();
        try {
            doc.Load(path);
        } catch (XmlException) {
            return new List<XmlElement>();
        }
        return doc.DocumentElement.ChildNodes.OfType<XmlElement>().ToList();
    }

    /// <summary>The key path of a dictionary object's element: its list of parts.</summary>
    private static List<object> DictPath(XmlElement e) => NXml.Read(e).Entries.Select(p => p.Value.Value).ToList();

    /// <summary>The entity name in an element's attribute ename ("low high").</summary>
    private static long[] Ename(XmlElement e) => e.GetAttribute("ename").Split(' ').Select(x => long.Parse(x, CultureInfo.InvariantCulture)).ToArray();

    /// <summary>The item type of a key path part: a name, a whole number, a real or an entity name.</summary>
    private static NType Part(object part) => part is string ? NType.String : part is long[] ? NType.Ename : part is double ? NType.Real : NType.Long;

    /// <summary>Writes the settings, the object data and the drawing to the store file.</summary>
    public static void Save()
    {
        Load();
        string dir = Path.GetDirectoryName(Path.GetFullPath(loaded));
        Directory.CreateDirectory(dir);
        XmlWriterSettings ws = new XmlWriterSettings { Indent = true, NewLineHandling = NewLineHandling.Entitize };
        using (XmlWriter w = XmlWriter.Create(loaded, ws)) {
            w.WriteStartElement("store");
            w.WriteAttributeString("handseed", lastHandle.ToString(CultureInfo.InvariantCulture));
            w.WriteStartElement("cfg");
            NXml.Write(w, cfg);
            w.WriteEndElement();
            foreach (List<object> path in dictPaths) {
                NItem p = new NItem { Type = NType.List };
                foreach (object part in path)
                    p.Entries.Add(new KeyValuePair<object, NItem>(null, new NItem { Type = Part(part), Value = part }));
                w.WriteStartElement("dict");
                w.WriteAttributeString("ename", string.Join(" ", dicts[Id(path)]));
                NXml.Write(w, p);
                w.WriteEndElement();
            }
            foreach (var t in types) {
                w.WriteStartElement("entity");
                w.WriteAttributeString("ename", t.Key.Item1 + " " + t.Key.Item2);
                w.WriteAttributeString("type", t.Value);
                w.WriteEndElement();
            }
            foreach (var o in objects) {
                w.WriteStartElement("object");
                w.WriteAttributeString("id", o.Key);
                NXml.Write(w, o.Value);
                w.WriteEndElement();
            }
            w.WriteEndElement();
        }
    }
}

/// <summary>
/// An NItem as XML: the element's attribute t holds the type, a the kind of an array; a value is
/// the element's text (numbers invariant, reals round-trip, several numbers space-separated), an
/// array or a directory its child elements "e", each entry's key in k (name), kl (whole number),
/// kr (real) or ke (entity name); list entries have no key.
/// </summary>
internal static unsafe class NXml
{
    private static readonly CultureInfo inv = CultureInfo.InvariantCulture;

    private static string Num(double d) => d.ToString("R", inv);

    private static string Nums(IEnumerable<double> d) => string.Join(" ", d.Select(Num));

    private static double[] Reals(string s) => s.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(x => double.Parse(x, inv)).ToArray();

    private static long[] Longs(string s) => s.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(x => long.Parse(x, inv)).ToArray();

    private static IEnumerable<XmlElement> Elems(XmlElement e) => e.ChildNodes.OfType<XmlElement>();

    public static void Write(XmlWriter w, NItem n)
    {
        w.WriteAttributeString("t", n.Type.ToString());
        switch (n.Type) {
            case NType.Long: w.WriteString(Convert.ToInt64(n.Value).ToString(inv)); break;
            case NType.Real: w.WriteString(Num(Convert.ToDouble(n.Value))); break;
            case NType.Bool: w.WriteString((bool)n.Value ? "1" : "0"); break;
            case NType.String: w.WriteString((string)n.Value); break;
            case NType.Ename: w.WriteString(string.Join(" ", (long[])n.Value)); break;
            case NType.Point:
            case NType.Vector: w.WriteString(Nums((double[])n.Value)); break;
            case NType.Array: WriteArray(w, n.Value); break;
            case NType.Dir:
            case NType.List:
                foreach (var e in n.Entries) {
                    w.WriteStartElement("e");
                    if (e.Key is string s)
                        w.WriteAttributeString("k", s);
                    else if (e.Key is long[] en)
                        w.WriteAttributeString("ke", string.Join(" ", en));
                    else if (e.Key is double d)
                        w.WriteAttributeString("kr", Num(d));
                    else if (e.Key != null)
                        w.WriteAttributeString("kl", Convert.ToInt64(e.Key).ToString(inv));
                    Write(w, e.Value);
                    w.WriteEndElement();
                }
                break;
        }
    }

    private static void Elem(XmlWriter w, string text)
    {
        w.WriteStartElement("e");
        w.WriteString(text);
        w.WriteEndElement();
    }

    private static string Vertex(CCplVertex* v) => Nums(new[] { v->p1.x, v->p1.y, v->p1.z, v->p2.x, v->p2.y, v->p2.z, v->bulg });

    /// <summary>The vertices of an NArray of CCplVertex, one element each.</summary>
    private static void WriteVertices(XmlWriter w, NArray a, string[] txt)
    {
        for (int i = 0; i < (a?.Length ?? 0); i++) {
            w.WriteStartElement("e");
            if (txt != null && i < txt.Length && txt[i] != null)
                w.WriteAttributeString("s", txt[i]);
            w.WriteString(Vertex((CCplVertex*)a.At(i)));
            w.WriteEndElement();
        }
    }

    private static void WriteArray(XmlWriter w, object v)
    {
        if (v is string[] sa) {
            w.WriteAttributeString("a", "s");
            foreach (string s in sa)
                Elem(w, s);
        } else if (v is int[] ia) {
            w.WriteAttributeString("a", "i");
            foreach (int i in ia)
                Elem(w, i.ToString(inv));
        } else if (v is double[] da) {
            w.WriteAttributeString("a", "r");
            foreach (double d in da)
                Elem(w, Num(d));
        } else if (v is long[][] ea) {
            w.WriteAttributeString("a", "e");
            foreach (long[] e in ea)
                Elem(w, string.Join(" ", e));
        } else if (v is double[][] pa) {
            w.WriteAttributeString("a", "p");
            foreach (double[] p in pa)
                Elem(w, Nums(p));
        } else if (v is NArray a && a.ElemSize == sizeof(CCplVertex)) {
            w.WriteAttributeString("a", "vl");
            WriteVertices(w, a, null);
        } else if (v is NArray l && (l.ElemSize == sizeof(CCplVertexArray) || l.ElemSize == sizeof(CCplVertexArrayEx))) {
            bool ex = l.ElemSize == sizeof(CCplVertexArrayEx);
            w.WriteAttributeString("a", ex ? "vllx" : "vll");
            for (int i = 0; i < l.Length; i++) {
                w.WriteStartElement("e");
                WriteVertices(w, Native.Peek(l.At(i)) as NArray, ex ? NGeom.VlExStr(l.At(i)) : null);
                w.WriteEndElement();
            }
        }
    }

    public static NItem Read(XmlElement e)
    {
        NItem n = new NItem { Type = (NType)Enum.Parse(typeof(NType), e.GetAttribute("t")) };
        string text = e.InnerText;
        switch (n.Type) {
            case NType.Long: n.Value = long.Parse(text, inv); break;
            case NType.Real: n.Value = double.Parse(text, inv); break;
            case NType.Bool: n.Value = text == "1"; break;
            case NType.String: n.Value = text; break;
            case NType.Ename: n.Value = Longs(text); break;
            case NType.Point:
            case NType.Vector: n.Value = Reals(text); break;
            case NType.Array: n.Value = ReadArray(e); break;
            case NType.Dir:
            case NType.List:
                foreach (XmlElement c in Elems(e)) {
                    object key = c.HasAttribute("k") ? c.GetAttribute("k")
                        : c.HasAttribute("ke") ? Longs(c.GetAttribute("ke"))
                        : c.HasAttribute("kr") ? double.Parse(c.GetAttribute("kr"), inv)
                        : c.HasAttribute("kl") ? (object)long.Parse(c.GetAttribute("kl"), inv) : null;
                    n.Entries.Add(new KeyValuePair<object, NItem>(key, Read(c)));
                }
                break;
        }
        return n;
    }

    private static NArray ReadVertices(XmlElement e, List<string> txt)
    {
        NArray a = new NArray(sizeof(CCplVertex));
        foreach (XmlElement c in Elems(e)) {
            double[] d = Reals(c.InnerText);
            CCplVertex* v = (CCplVertex*)a.At(a.Length);
            v->p1.x = d[0];
            v->p1.y = d[1];
            v->p1.z = d[2];
            v->p2.x = d[3];
            v->p2.y = d[4];
            v->p2.z = d[5];
            v->bulg = d[6];
            txt?.Add(c.HasAttribute("s") ? c.GetAttribute("s") : null);
        }
        return a;
    }

    private static object ReadArray(XmlElement e)
    {
        List<XmlElement> c = Elems(e).ToList();
        switch (e.GetAttribute("a")) {
            case "s": return c.Select(x => x.InnerText).ToArray();
            case "i": return c.Select(x => int.Parse(x.InnerText, inv)).ToArray();
            case "r": return c.Select(x => double.Parse(x.InnerText, inv)).ToArray();
            case "e": return c.Select(x => Longs(x.InnerText)).ToArray();
            case "p": return c.Select(x => Reals(x.InnerText)).ToArray();
            case "vl": return ReadVertices(e, null);
            case "vll": {
                NArray l = NGeom.NewVll();
                foreach (XmlElement x in c)
                    Native.Put(l.At(l.Length), ReadVertices(x, null));
                return l;
            }
            case "vllx": {
                NArray l = new NArray(sizeof(CCplVertexArrayEx), Arrays002.CopyExSlot);
                foreach (XmlElement x in c) {
                    List<string> txt = new List<string>();
                    byte* slot = l.At(l.Length);
                    Native.Put(slot, ReadVertices(x, txt));
                    Native.Put(slot + 8, txt.ToArray());
                }
                return l;
            }
        }
        return null;
    }
}
