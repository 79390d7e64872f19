/*
 * Holds an entity name as two 64-bit halves that are compared and hashed by value. Dispose only
 * suppresses finalization, because Dispose(bool) does nothing.
 */
using System;

namespace Cpl_Net
{
    public partial class Ename : IDisposable
    {
        public long Low;
        public long High;

        public unsafe Ename(long* e0)
        {
            set(e0);
        }

        public Ename()
        {
            High = 0;
            Low = 0;
        }

        public static bool isNullOrEmpty(object e)
        {
            Ename o = e as Ename;

            // Returns true for null, for a non-Ename object, or when either half is zero, not only
            // both: Low=5, High=0 counts as empty.
            return o != null ? (o.Low != 0 && o.High != 0) ? false : true : true;
        }

        public override bool Equals(object e)
        {
            // Requires an exact type match, so a subclass instance never equals an Ename.
            if (e == null || e.GetType() != typeof(Ename))
                return false;

            Ename o = e as Ename;
            return Low == o.Low && High == o.High;
        }

        public override int GetHashCode()
        {
            long o = Low;
            long o1 = High;
            return o1.GetHashCode() ^ o.GetHashCode();
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
