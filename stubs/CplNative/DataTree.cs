// Stand-in for the product's native core (not part of this source): the data tree behind
// CCplDataItem and the key paths behind CCplDataKey. An item holds one typed value, or is a
// directory of named entries, or a list of unnamed ones.
using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>A key path: each part a string, a whole number (long), a real or an entity name.</summary>
internal sealed class NKey : ICopy
{
    public List<object> Parts = new List<object>();

    public object Copy()
    {
        return new NKey { Parts = new List<object>(Parts) };
    }

    public static bool PartEquals(object a, object b)
    {
        if (a is string sa && b is string sb)
            return string.Equals(sa, sb, StringComparison.OrdinalIgnoreCase);
        if (IsNumber(a) && IsNumber(b))
            return Convert.ToDouble(a) == Convert.ToDouble(b);
        if (a is long[] ea && b is long[] eb)
            return ea.SequenceEqual(eb);
        return false;
    }

    public static bool IsNumber(object o) => o is long || o is int || o is double || o is short;

    public override string ToString() => "(" + string.Join(" ", Parts.Select(p => p is string ? "\"" + p + "\"" : Convert.ToString(p, System.Globalization.CultureInfo.InvariantCulture))) + ")";
}

internal enum NType { None, Long, Real, Bool, String, Ename, Point, Vector, Array, Dir, List }

/// <summary>
/// One node of the tree. Value holds: long, double, bool, string, long[2] (entity name),
/// double[3] (point, vector), or a managed array (string[], double[], int[], long[][]) or an NArray
/// (vertex data) for NType.Array.
/// </summary>
internal sealed class NItem : ICopy
{
    public NType Type;
    public object Value;
    public List<KeyValuePair<object, NItem>> Entries = new List<KeyValuePair<object, NItem>>();

    public bool IsDir => Type == NType.Dir || Type == NType.List;

    public object Copy()
    {
        NItem n = new NItem { Type = Type, Value = Value is ICopy c ? c.Copy() : Value is Array a ? a.Clone() : Value };
        foreach (var e in Entries)
            n.Entries.Add(new KeyValuePair<object, NItem>(e.Key, (NItem)e.Value.Copy()));
        return n;
    }

    public void Assign(NItem other)
    {
        NItem n = (NItem)other.Copy();
        Type = n.Type;
        Value = n.Value;
        Entries = n.Entries;
    }

    public void SetValue(NType t, object v)
    {
        Type = t;
        Value = v;
        Entries.Clear();
    }

    /// <summary>The entry under one key part: a name in a directory, or an index in a list.</summary>
    public NItem Child(object part)
    {
        if (Type == NType.List && NKey.IsNumber(part)) {
            int i = Convert.ToInt32(part);
            return i >= 0 && i < Entries.Count ? Entries[i].Value : null;
        }
        if (!IsDir)
            return null;
        foreach (var e in Entries)
            if (e.Key != null && NKey.PartEquals(e.Key, part))
                return e.Value;
        return null;
    }

    /// <summary>The item at the end of a path, or null; an empty path is this item.</summary>
    public NItem Find(IEnumerable<object> path)
    {
        NItem n = this;
        foreach (object part in path) {
            n = n.Child(part);
            if (n == null)
                return null;
        }
        return n;
    }

    /// <summary>The item at the end of a path, made with its directories where missing.</summary>
    public NItem Make(IEnumerable<object> path)
    {
        NItem n = this;
        foreach (object part in path) {
            NItem c = n.Child(part);
            if (c == null) {
                if (!n.IsDir) {
                    n.SetValue(NType.Dir, null);
                }
                c = new NItem();
                if (n.Type == NType.List && NKey.IsNumber(part)) {
                    int i = Convert.ToInt32(part);
                    while (n.Entries.Count <= i)
                        n.Entries.Add(new KeyValuePair<object, NItem>(null, new NItem()));
                    c = n.Entries[i].Value;
                } else {
                    n.Entries.Add(new KeyValuePair<object, NItem>(part, c));
                }
            }
            n = c;
        }
        return n;
    }

    public bool Remove(IList<object> path)
    {
        if (path.Count == 0)
            return false;
        NItem parent = Find(path.Take(path.Count - 1));
        if (parent == null || !parent.IsDir)
            return false;
        object last = path[path.Count - 1];
        int idx = parent.Entries.FindIndex(e => e.Key != null ? NKey.PartEquals(e.Key, last) : false);
        if (idx < 0)
            return false;
        parent.Entries.RemoveAt(idx);
        return true;
    }

    /// <summary>The names of a directory's entries (list entries give their index).</summary>
    public object[] Keys()
    {
        return Entries.Select((e, i) => e.Key ?? (object)(long)i).ToArray();
    }

    /// <summary>Sorts a directory by name, with numbers before text; all: also the subdirectories.</summary>
    public void Sort(bool all)
    {
        if (Type == NType.Dir)
            Entries = Entries.OrderBy(e => e.Key is string ? 1 : 0).ThenBy(e => e.Key is string s ? s : null, StringComparer.OrdinalIgnoreCase)
                .ThenBy(e => NKey.IsNumber(e.Key) ? Convert.ToDouble(e.Key) : 0.0).ToList();
        if (all)
            foreach (var e in Entries)
                e.Value.Sort(true);
    }

    /// <summary>
    /// Merges another directory into this one: entries missing here are copied, directories on
    /// both sides are merged; a value on both sides is taken from the other item only where
    /// overwrite is set.
    /// </summary>
    public void Merge(NItem from, bool overwrite)
    {
        if (from == null)
            return;
        if (!from.IsDir) {
            if (overwrite || Type == NType.None)
                Assign(from);
            return;
        }
        if (!IsDir) {
            if (Type != NType.None && !overwrite)
                return;
            SetValue(from.Type, null);
        }
        foreach (var e in from.Entries) {
            NItem mine = e.Key == null ? null : Child(e.Key);
            if (mine == null)
                Entries.Add(new KeyValuePair<object, NItem>(e.Key, (NItem)e.Value.Copy()));
            else
                mine.Merge(e.Value, overwrite);
        }
    }

    public bool ValueEquals(NItem other)
    {
        if (other == null || Type != other.Type)
            return false;
        if (IsDir)
            return Entries.Count == other.Entries.Count && Entries.Zip(other.Entries, (a, b) =>
                (a.Key == null ? b.Key == null : b.Key != null && NKey.PartEquals(a.Key, b.Key)) && a.Value.ValueEquals(b.Value)).All(x => x);
        if (Value is Array a1 && other.Value is Array a2)
            return a1.Length == a2.Length && a1.Cast<object>().Zip(a2.Cast<object>(), (x, y) => Equals(x, y) || (x is Array && y is Array && ((Array)x).Cast<object>().SequenceEqual(((Array)y).Cast<object>()))).All(x => x);
        return Equals(Value, other.Value);
    }
}
