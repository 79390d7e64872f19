// Stand-in for the product's native core (not part of this source): the core's own dialogs (object
// library, attribute collections, object pick, leader and section symbol, article, norm, label,
// object edit). Unless a test queued its answer in CysatorNative.DialogAnswers, the leader, section
// symbol, article, norm, label and object edit dialogs answer as a user who confirms what they show
// without changing it, the object library and attribute collection as one who cancels; the object
// pick takes the next pick in the drawing (CplDrawing.Pick).
using Cpl_Net;
using Cysator_Net;

internal static unsafe partial class Cysator_2014_18_32_Net
{
    /// <summary>The object library dialog over the window hwnd: true when an object was taken.</summary>
    internal static bool obj_lib1(int hwnd)
    {
        return CysatorNative.Answer(false);
    }

    /// <summary>The attribute collection dialog: true when a collection was taken.</summary>
    internal static bool ate_select(int hwnd)
    {
        return CysatorNative.Answer(false);
    }

    /// <summary>Picks an object of the type (cur: the current one): the next pick in the drawing, null when none is left.</summary>
    internal static Ename obj_select(string type, Ename cur, int hwnd)
    {
        long[] p = CysatorNative.DialogAnswers.Count > 0 ? null : CplDrawing.Pick();
        return p == null ? CysatorNative.Answer<Ename>(null) : new Ename { Low = p[0], High = p[1] };
    }

    /// <summary>The leader dialog on the *LDR* settings: true when taken over (the settings as shown).</summary>
    internal static bool ldr(bool edit, int hwnd)
    {
        return CysatorNative.Answer(true);
    }

    /// <summary>The section symbol dialog on the *CSSYM* settings: true when taken over (the settings as shown).</summary>
    internal static bool dim_cssym(bool edit, int hwnd)
    {
        return CysatorNative.Answer(true);
    }

    /// <summary>The article dialog on an object: 1 when taken over (the article as shown).</summary>
    internal static int article(DataItem obj)
    {
        return CysatorNative.Answer(1);
    }

    /// <summary>The norm dialog on the *NORM_PARM* settings: 1 when taken over (the settings as shown).</summary>
    internal static int din(CysatorDlgEnv env, int mode, bool even)
    {
        return CysatorNative.Answer(1);
    }

    /// <summary>The label dialog on data: 1 when taken over (the data as shown).</summary>
    internal static int label(CysatorDlgEnv env, DataItem data)
    {
        return CysatorNative.Answer(1);
    }

    /// <summary>The object edit dialog on gen: the edited object (gen as given), null when cancelled.</summary>
    internal static DataItem cysator_obj_edit(DataItem gen, int mode)
    {
        return CysatorNative.Answer(gen);
    }
}
