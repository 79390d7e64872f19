using Cpl_Net;

namespace Cysator_Net
{
    public partial class LspFcn
    {
        /// <summary>
        /// Edits an object in its dialog: the edited object, null when cancelled.
        /// </summary>
        public static DataItem cysatorObjEdit(DataItem gen, int mode)
        {
            return Cysator_2014_18_32_Net.cysator_obj_edit(gen, mode);
        }

        /// <summary>
        /// Refreshes the surface edit settings after a save.
        /// </summary>
        public static void surfaceEditDefaults()
        {
            Cysator_2014_18_32_Net.surface_edit_defaults();
        }
    }
}
