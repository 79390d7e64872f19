using System;
using System.Collections.Generic;

namespace Cpl_Net
{
    public partial class GdxInterface
    {
        /// <summary>
        /// Replaces the native display list by copies of the items (see Gdx.getDisplayList).
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public unsafe void setDisplayList(List<DisplayItemInterface> items)
        {
            List<CplDisplayItem> list = m_pGdx.Items;
            list.Clear();
            foreach (DisplayItemInterface item in items)
                list.Add(CplCs.CplDisplayItem_new(item.data()));
        }
    }
}
