// Stand-in for the product's native core (not part of this source): the memory and object handles
// behind the opaque CCpl* structs. A struct's memory is real unmanaged memory of its declared size;
// a struct that stands for a native object keeps, in its first eight bytes, a handle to the managed
// object that does the core's work here. Zeroed memory is an empty, default-constructed object.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal static unsafe class Native
{
    /// <summary>Zeroed unmanaged memory of the given size, as operator new gives the core.</summary>
    public static void* Alloc(ulong size)
    {
        IntPtr p = Marshal.AllocHGlobal((IntPtr)(long)Math.Max(size, 8UL));
        Zero((byte*)p, (long)Math.Max(size, 8UL));
        return (void*)p;
    }

    public static void Zero(byte* p, long n)
    {
        for (long i = 0; i < n; i++)
            p[i] = 0;
    }

    public static void Free(void* p)
    {
        if (p != null)
            Marshal.FreeHGlobal((IntPtr)p);
    }

    /// <summary>
    /// The object behind a struct, made on first use where the memory is still zero. Handles are
    /// never freed: a slot copied byte for byte (a string in an array) may share one, so a value
    /// is replaced, not changed, wherever such a copy can exist.
    /// </summary>
    public static T Obj<T>(void* p) where T : class, new()
    {
        if (p == null)
            return null;
        IntPtr h = *(IntPtr*)p;
        if (h != IntPtr.Zero && GCHandle.FromIntPtr(h).Target is T t)
            return t;
        t = new T();
        Put(p, t);
        return t;
    }

    /// <summary>The object behind a struct, or null where none was put there.</summary>
    public static object Peek(void* p)
    {
        if (p == null)
            return null;
        IntPtr h = *(IntPtr*)p;
        return h == IntPtr.Zero ? null : GCHandle.FromIntPtr(h).Target;
    }

    public static void Put(void* p, object o)
    {
        *(IntPtr*)p = o == null ? IntPtr.Zero : GCHandle.ToIntPtr(GCHandle.Alloc(o));
    }

    public static void Clear(void* p)
    {
        if (p != null)
            *(IntPtr*)p = IntPtr.Zero;
    }

    /// <summary>Copy construction: target gets its own copy of the object behind source.</summary>
    public static void Copy(void* target, void* source)
    {
        object o = Peek(source);
        Put(target, o is ICopy c ? c.Copy() : o);
    }

    public static string Str(char* s) => s == null ? null : new string(s);

    /// <summary>Text handed back to managed code as a C string; kept alive for the process.</summary>
    public static char* Chars(string s)
    {
        if (s == null)
            return null;
        if (!chars.TryGetValue(s, out IntPtr p)) {
            p = Marshal.StringToHGlobalUni(s);
            chars[s] = p;
        }
        return (char*)p;
    }

    private static readonly Dictionary<string, IntPtr> chars = new Dictionary<string, IntPtr>();
    private static readonly Dictionary<string, IntPtr> ansi = new Dictionary<string, IntPtr>();
}

/// <summary>An object behind a struct that a copy constructor must copy deeply.</summary>
internal interface ICopy
{
    object Copy();
}

/// <summary>
/// A growable array of fixed-size elements in unmanaged memory, as the core's array templates
/// keep them, so that an element's address can be handed out. Elements that stand for objects
/// are copied with their own copy function.
/// </summary>
internal sealed unsafe class NArray : ICopy
{
    public readonly int ElemSize;
    private readonly Action<IntPtr, IntPtr> copyElem;
    private byte* buf;
    private int cap;
    public int Length;

    public NArray(int elemSize, Action<IntPtr, IntPtr> copyElem = null)
    {
        ElemSize = elemSize;
        this.copyElem = copyElem;
    }

    /// <summary>Address of element i; an index past the end extends the array, as the core does.</summary>
    public byte* At(int i)
    {
        if (i < 0)
            throw new IndexOutOfRangeException();
        if (i >= Length)
            SetLength(i + 1);
        return buf + (long)i * ElemSize;
    }

    public void SetLength(int n)
    {
        if (n > cap) {
            int ncap = Math.Max(n, Math.Max(4, cap * 2));
            byte* nb = (byte*)Native.Alloc((ulong)ncap * (ulong)ElemSize);
            if (buf != null) {
                Buffer.MemoryCopy(buf, nb, (long)ncap * ElemSize, (long)Length * ElemSize);
                Native.Free(buf);
            }
            buf = nb;
            cap = ncap;
        }
        if (n > Length)
            Native.Zero(buf + (long)Length * ElemSize, (long)(n - Length) * ElemSize);
        Length = n;
    }

    /// <summary>Appends a copy of the element at src.</summary>
    public byte* Append(void* src)
    {
        byte* dst = At(Length);
        CopyElem(dst, (byte*)src);
        return dst;
    }

    public void InsertAt(int i, void* src)
    {
        if (i >= Length) {
            Append(src);
            return;
        }
        SetLength(Length + 1);
        Buffer.MemoryCopy(buf + (long)i * ElemSize, buf + (long)(i + 1) * ElemSize, (long)(Length - i - 1) * ElemSize, (long)(Length - i - 1) * ElemSize);
        Native.Zero(buf + (long)i * ElemSize, ElemSize);
        CopyElem(buf + (long)i * ElemSize, (byte*)src);
    }

    public void RemoveAt(int i)
    {
        if (i < 0 || i >= Length)
            return;
        Buffer.MemoryCopy(buf + (long)(i + 1) * ElemSize, buf + (long)i * ElemSize, (long)(Length - i) * ElemSize, (long)(Length - i - 1) * ElemSize);
        Length--;
    }

    public void Reverse()
    {
        byte* tmp = stackalloc byte[ElemSize];
        for (int i = 0, j = Length - 1; i < j; i++, j--) {
            Buffer.MemoryCopy(buf + (long)i * ElemSize, tmp, ElemSize, ElemSize);
            Buffer.MemoryCopy(buf + (long)j * ElemSize, buf + (long)i * ElemSize, ElemSize, ElemSize);
            Buffer.MemoryCopy(tmp, buf + (long)j * ElemSize, ElemSize, ElemSize);
        }
    }

    public void CopyElem(byte* dst, byte* src)
    {
        if (copyElem != null)
            copyElem((IntPtr)dst, (IntPtr)src);
        else
            Buffer.MemoryCopy(src, dst, ElemSize, ElemSize);
    }

    /// <summary>Makes this array an element-by-element copy of other.</summary>
    public void AssignFrom(NArray other)
    {
        SetLength(0);
        for (int i = 0; i < other.Length; i++)
            Append(other.At(i));
    }

    public object Copy()
    {
        NArray a = new NArray(ElemSize, copyElem);
        a.AssignFrom(this);
        return a;
    }
}
