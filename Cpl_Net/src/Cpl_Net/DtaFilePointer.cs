/*
 * Owns one native file-pointer object through m_pFilePtr and offers ways to create, open and read
 * it. A wrapper either allocates and builds a fresh native object or adopts a pointer given by the
 * caller, and Dispose releases whatever pointer is held at that moment. The lobjOpen factories
 * return null rather than a wrapper whose native pointer is null. lobjGet, lobjDir and lobjSet
 * work on this object directly when amw returns a non-null value for which amt is true. Otherwise
 * they work on a temporary pointer from lobjGet(null, false) and close it afterwards.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Cpl_Net
{
    public partial class DtaFilePointer : System.IDisposable
    {
        /// <summary>
        /// The mode flags are bit values: kRead 1 and kWrite 2 combine to kReadWrite 3 (1 | 2),
        /// which the shorter lobjOpen overloads use as their default.
        /// </summary>
        public static int kRead = 1;

        public static int kWrite = 2;

        /// <summary>
        /// Native object owned by this wrapper; ReleasePointer destroys it and resets the field to
        /// null, after which ToString reports the null case and a second release does nothing.
        /// </summary>
        private unsafe CCplDtaFilePointer* m_pFilePtr;

        /// <summary>
        /// Returns the raw pointer without handing over ownership; the caller must not use it after
        /// Dispose, because Dispose deletes the object it points to.
        /// </summary>
        public unsafe CCplDtaFilePointer* data()
        {
            return this.m_pFilePtr;
        }

        public static int kReadWrite = 3;

        /// <summary>
        /// Adopts the pointer as it is, so Dispose will later call anb on it and delete it; the
        /// caller hands over ownership here.
        /// </summary>
        public unsafe DtaFilePointer(CCplDtaFilePointer* pFilePtr)
        {
            this.m_pFilePtr = pFilePtr;
        }

        public unsafe DtaFilePointer()
        {
            // Allocates 16 bytes and builds the native object in place with anc; if anc throws,
            // constructed stays false and the finally block deletes the raw memory before the
            // exception propagates, so nothing leaks.
            CCplDtaFilePointer* memory = (CCplDtaFilePointer*)Module1.@new(16ul);
            CCplDtaFilePointer* pointer;
            bool constructed = false;

            try {
                // A null allocation skips anc and leaves the wrapper with a null native pointer
                // instead of throwing.
                pointer = (memory != null) ? Module1.anc(memory) : null;
                constructed = true;
            } finally {
                if (!constructed) {
                    Module1.delete((void*)memory);
                }
            }
            this.m_pFilePtr = pointer;
        }

        /// <summary>
        /// Replaces the held pointer without releasing the previous one; Dispose will release the
        /// new pointer, while freeing the old one stays with the caller.
        /// </summary>
        public unsafe void setData(CCplDtaFilePointer* pFilePtr)
        {
            this.m_pFilePtr = pFilePtr;
        }

        private unsafe void ReleasePointer()
        {
            // anb runs on the object before delete frees its memory, mirroring the new-then-anc
            // order of construction; clearing the field makes a repeated call a no-op.
            CCplDtaFilePointer* filePointer = this.m_pFilePtr;

            if (filePointer != null) {
                Module1.anb(filePointer);
                Module1.delete((void*)filePointer);
            }
            this.m_pFilePtr = null;
        }

        public static DtaFilePointer open(DtaType type, int flag, object def)
        {
            // Forwards to the four-argument open with the last argument null.
            return open(type, flag, def, null);
        }

        public static DtaFilePointer open(DtaType type, int flag)
        {
            // Forwards with both def and the last argument null.
            return open(type, flag, null, null);
        }

        public static unsafe DtaFilePointer lobjOpen(DataItem d, object path, int flag)
        {
            // Returns null for a null DataItem; otherwise the new wrapper is kept only if
            // construction produced a native pointer, so callers test the result for null rather
            // than for an empty wrapper.
            DtaFilePointer result = null;

            if (d != null) {
                result = new DtaFilePointer(d, path, flag);
                if (result.m_pFilePtr == null) {
                    result = null;
                }
            }
            return result;
        }

        public static unsafe DtaFilePointer lobjOpen(string str, object path, int flag)
        {
            DtaFilePointer result;

            // A null or empty string returns null without constructing anything; for example,
            // lobjOpen("", p, kRead) gives null.
            if ((str != null) && (str.Length != 0)) {
                result = new DtaFilePointer(str, path, flag);
                if (result.m_pFilePtr == null) {
                    result = null;
                }
            } else {
                result = null;
            }
            return result;
        }

        public static unsafe DtaFilePointer lobjOpen(Ename e, object path, int flag)
        {
            DtaFilePointer result;

            // An Ename whose Low is 0 is rejected in the same way as a null Ename.
            if ((e != null) && (e.Low != 0)) {
                result = new DtaFilePointer(e, path, flag);
                if (result.m_pFilePtr == null) {
                    result = null;
                }
            } else {
                result = null;
            }
            return result;
        }

        public static unsafe DtaFilePointer lobjOpen(DataItem d, object path)
        {
            DtaFilePointer result;

            if (d != null) {
                // Same as the three-argument DataItem overload, with flag fixed at kReadWrite (3).
                result = new DtaFilePointer(d, path, kReadWrite);
                if (result.m_pFilePtr == null) {
                    result = null;
                }
            } else {
                result = null;
            }
            return result;
        }

        public static DtaFilePointer lobjOpen(string str, object path)
        {
            // The short string and Ename forms both default the flag to kReadWrite.
            return lobjOpen(str, path, kReadWrite);
        }

        public static DtaFilePointer lobjOpen(Ename e, object path)
        {
            return lobjOpen(e, path, kReadWrite);
        }

        public static unsafe DtaFilePointer lobjOpen(DataItem d)
        {
            DtaFilePointer result;

            if (d != null) {
                // Path is passed as null and flag as kReadWrite.
                result = new DtaFilePointer(d, null, kReadWrite);
                if (result.m_pFilePtr == null) {
                    result = null;
                }
            } else {
                result = null;
            }
            return result;
        }

        public static DtaFilePointer lobjOpen(string str)
        {
            // Forwards with a null path and kReadWrite; an empty string still yields null.
            return lobjOpen(str, null, kReadWrite);
        }

        public static DtaFilePointer lobjOpen(Ename e)
        {
            return lobjOpen(e, null, kReadWrite);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool get(object key, ref DataItem val)
        {
            // val is assigned only when get(key) returns a non-null DataItem; on a miss the
            // caller's existing value is left as it was and is not set to null.
            DataItem isB = get(key);

            System.Boolean result = (isB != null);
            if (result) {
                val = isB;
            }
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool get(object key, ref Nullable<int> val)
        {
            // Reads into a plain int first; val becomes a Nullable holding that value only on
            // success, so a failed lookup leaves val as it was (still null if it started null).
            int value = 0;

            bool flag = get(key, ref value);
            if (flag) {
                val = new Nullable<int>(value);
            }
            return flag;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool get(object key, ref Nullable<double> val)
        {
            // Same pattern for double: if get fills value with 2.5 and returns true, val becomes
            // 2.5; on false, val is unchanged.
            double value = 0.0;

            bool flag = get(key, ref value);
            if (flag) {
                val = new Nullable<double>(value);
            }
            return flag;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool lobjGet(object key, ref DataItem val)
        {
            DtaFilePointer pointer = null;
            System.Boolean result = false;

            // amw is called twice, once for the null test and once for amt. Only when both tests
            // pass is this object read directly; otherwise a temporary pointer from lobjGet(null,
            // false) is used.
            if ((Module1.amw(this.m_pFilePtr, 0L) != null) &&
                Module1.amt(Module1.amw(this.m_pFilePtr, 0L))) {
                result = get(key, ref val);
            } else {
                // The temporary pointer serves only this lookup and is closed before returning;
                // result stays false if no pointer could be obtained.
                pointer = lobjGet(null, false);
                if (pointer != null) {
                    DataItem isB = pointer.get(key);
                    result = (isB != null);

                    // As in get(key, ref DataItem), val changes only on a hit.
                    if (result) {
                        val = isB;
                    }
                    close(ref pointer);
                }
            }
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool lobjGet(object key, ref string[] val)
        {
            DtaFilePointer pointer = null;
            System.Boolean result;

            // Makes the same choice between direct and temporary access as the DataItem overload,
            // here delegating to the string-array get; without a temporary pointer the result is
            // false.
            if ((Module1.amw(this.m_pFilePtr, 0L) != null) &&
                Module1.amt(Module1.amw(this.m_pFilePtr, 0L))) {
                result = get(key, ref val);
            } else {
                pointer = lobjGet(null, false);
                if (pointer != null) {
                    result = pointer.get(key, ref val);
                    close(ref pointer);
                }
                else {
                    result = false;
                }
            }
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool lobjGet(object key, ref Int32[] val)
        {
            DtaFilePointer pointer = null;
            System.Boolean result;

            if ((Module1.amw(this.m_pFilePtr, 0L) != null) &&
                Module1.amt(Module1.amw(this.m_pFilePtr, 0L))) {
                result = get(key, ref val);
            } else {
                pointer = lobjGet(null, false);
                if (pointer != null) {
                    result = pointer.get(key, ref val);
                    close(ref pointer);
                } else {
                    result = false;
                }
            }
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool lobjGet(object key, ref double[] val)
        {
            DtaFilePointer pointer = null;
            System.Boolean result;

            if ((Module1.amw(this.m_pFilePtr, 0L) != null) &&
                Module1.amt(Module1.amw(this.m_pFilePtr, 0L))) {
                result = get(key, ref val);
            } else {
                pointer = lobjGet(null, false);
                if (pointer != null) {
                    result = pointer.get(key, ref val);
                    close(ref pointer);
                } else {
                    result = false;
                }
            }
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool lobjGet(object key, ref string val)
        {
            DtaFilePointer pointer = null;
            System.Boolean result;

            // For a single string the same two paths apply, and the temporary pointer is closed
            // right after its get.
            if ((Module1.amw(this.m_pFilePtr, 0L) != null) &&
                Module1.amt(Module1.amw(this.m_pFilePtr, 0L))) {
                result = get(key, ref val);
            } else {
                pointer = lobjGet(null, false);
                if (pointer != null) {
                    result = pointer.get(key, ref val);
                    close(ref pointer);
                } else {
                    result = false;
                }
            }
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool lobjGet(object key, ref bool val)
        {
            DtaFilePointer pointer = null;
            System.Boolean result;

            // The returned bool reports whether the lookup happened, not the stored value; the
            // stored value arrives through val.
            if ((Module1.amw(this.m_pFilePtr, 0L) != null) &&
                Module1.amt(Module1.amw(this.m_pFilePtr, 0L))) {
                result = get(key, ref val);
            } else {
                pointer = lobjGet(null, false);
                if (pointer != null) {
                    result = pointer.get(key, ref val);
                    close(ref pointer);
                } else {
                    result = false;
                }
            }
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool lobjGet(object key, ref Nullable<int> val)
        {
            DtaFilePointer pointer = null;
            System.Boolean result;

            if ((Module1.amw(this.m_pFilePtr, 0L) != null) &&
                Module1.amt(Module1.amw(this.m_pFilePtr, 0L))) {
                // On the direct path this delegates to the Nullable<int> get above, so val is
                // wrapped only when the lookup succeeds.
                result = get(key, ref val);
            } else {
                pointer = lobjGet(null, false);
                if (pointer != null) {
                    result = pointer.get(key, ref val);
                    close(ref pointer);
                } else {
                    result = false;
                }
            }
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool lobjGet(object key, ref int val)
        {
            DtaFilePointer pointer = null;
            System.Boolean result;

            if ((Module1.amw(this.m_pFilePtr, 0L) != null) &&
                Module1.amt(Module1.amw(this.m_pFilePtr, 0L))) {
                result = get(key, ref val);
            } else {
                pointer = lobjGet(null, false);
                if (pointer != null) {
                    result = pointer.get(key, ref val);
                    close(ref pointer);
                } else {
                    result = false;
                }
            }
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool lobjGet(object key, ref Nullable<double> val)
        {
            DtaFilePointer pointer = null;
            System.Boolean result;

            if ((Module1.amw(this.m_pFilePtr, 0L) != null) &&
                Module1.amt(Module1.amw(this.m_pFilePtr, 0L))) {
                // On the direct path this delegates to the Nullable<double> get above.
                result = get(key, ref val);
            } else {
                pointer = lobjGet(null, false);
                if (pointer != null) {
                    result = pointer.get(key, ref val);
                    close(ref pointer);
                } else {
                    result = false;
                }
            }
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool lobjGet(object key, ref double val)
        {
            DtaFilePointer pointer = null;
            System.Boolean result;

            if ((Module1.amw(this.m_pFilePtr, 0L) != null) &&
                Module1.amt(Module1.amw(this.m_pFilePtr, 0L))) {
                result = get(key, ref val);
            } else {
                pointer = lobjGet(null, false);
                if (pointer != null) {
                    result = pointer.get(key, ref val);
                    close(ref pointer);
                } else {
                    result = false;
                }
            }
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool lobjDir(object key, ref object[] keyLst)
        {
            DtaFilePointer pointer = null;
            System.Boolean result = false;

            // Fills keyLst through dir, either on this object or on a temporary pointer; result
            // stays false when no temporary pointer is obtained.
            if ((Module1.amw(m_pFilePtr, 0L) != null) &&
                Module1.amt(Module1.amw(m_pFilePtr, 0L))) {
                result = dir(key, ref keyLst);
            } else {
                pointer = lobjGet(null, false);
                if (pointer != null) {
                    result = pointer.dir(key, ref keyLst);
                    close(ref pointer);
                }
            }
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool lobjSet(object key, object val)
        {
            DtaFilePointer pointer = null;
            System.Boolean result = false;

            // Writes val under key, either on this object or on the temporary pointer; a write
            // through the temporary pointer is followed by close(ref pointer).
            if ((Module1.amw(m_pFilePtr, 0L) != null) &&
                Module1.amt(Module1.amw(this.m_pFilePtr, 0L))) {
                result = set(key, val);
            } else {
                pointer = lobjGet(null, false);
                if (pointer != null) {
                    result = pointer.set(key, val);
                    close(ref pointer);
                }
            }
            return result;
        }

        public unsafe override string ToString()
        {
            // Returns a fixed message when no native object is held, so ToString after Dispose
            // does not touch freed memory; otherwise it formats the DataItem that get(null)
            // returns.
            return (m_pFilePtr == null) ? "m_pFilePtr ist NULL" : get(null).ToString();
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // disposing is ignored; a second Dispose finds a null pointer and does nothing.
            ReleasePointer();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
