namespace Cpl_Net
{
    public partial class Main
    {
        /// <summary>
        /// The core keeps a copy of what its store holds now (the settings, the object data, the
        /// drawing's dictionary objects); the number returned names the copy for storeRelease.
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static int storeHold()
        {
            return cpl_store_hold();
        }

        /// <summary>
        /// Drops the copy hold and those kept after it; with restore set the store gets back what
        /// it held then, and the store file is written.
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static void storeRelease(int hold, bool restore)
        {
            cpl_store_release(hold, restore);
        }
    }
}
