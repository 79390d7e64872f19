// Stand-in for the product's native core (not part of this source): the data store behind the
// settings (cfgGet/cfgSet) and the object data (DtaFilePointer). Every root is a tree of NItem kept
// in memory: the settings root, one root per object (entity, library object, dictionary record),
// the dictionary objects with the entity names given to them, and the core's cache.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

internal static class NStore
{
    /// <summary>The settings root.</summary>
    public static NItem Cfg = new NItem { Type = NType.Dir };

    /// <summary>The core's cache (read by cpl_cache_read).</summary>
    public static NItem Cache = new NItem { Type = NType.List };

    /// <summary>Object data roots by object id (see Id).</summary>
    public static readonly Dictionary<string, NItem> Objects = new Dictionary<string, NItem>(StringComparer.OrdinalIgnoreCase);

    /// <summary>Dictionary objects by their key path (see Id), each with the entity name given to it.</summary>
    public static readonly Dictionary<string, long[]> Dicts = new Dictionary<string, long[]>(StringComparer.OrdinalIgnoreCase);

    /// <summary>The key paths of the dictionary objects, by id, in the order they were made.</summary>
    public static readonly List<List<object>> DictPaths = new List<List<object>>();

    private static long lastHandle = 0x1000;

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
}
