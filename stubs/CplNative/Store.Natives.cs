// Stand-in for the product's native core (not part of this source): the copy of the store that the
// core keeps while a dialog is open, and puts back where the dialog is cancelled (NStore.Hold,
// NStore.Release).
namespace Cpl_Net
{
    public partial class Main
    {
        private static int cpl_store_hold() => NStore.Hold();

        private static void cpl_store_release(int hold, bool restore) => NStore.Release(hold, restore);
    }
}
