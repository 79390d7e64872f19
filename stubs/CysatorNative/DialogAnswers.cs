// Stand-in for the product's native core (not part of this source): the answers of the core's own
// dialogs. There is no user here, so each native dialog answers as a user who confirms what it
// shows unchanged (the object library and attribute collection: who cancels), unless a test has
// queued the answer it is to give.
using System.Collections.Generic;

public static class CysatorNative
{
    /// <summary>
    /// Answers for the next native dialogs, taken in order, one per dialog: a bool for the
    /// true/false dialogs, an int for those returning a code, an Ename for an object pick, a
    /// DataItem for an object edit. Only tests fill it.
    /// </summary>
    public static readonly Queue<object> DialogAnswers = new Queue<object>();

    /// <summary>The next queued answer; the user's own (shown) where none is queued.</summary>
    internal static T Answer<T>(T shown)
    {
        return DialogAnswers.Count > 0 ? (T)DialogAnswers.Dequeue() : shown;
    }
}
