using System;

namespace Bravatec_Net
{
    /// <summary>
    /// The older name of Cpl_Net.Main, for the lines that still name it: each member forwards to
    /// Cpl_Net.
    /// </summary>
    public static class Main
    {
        public static bool cfgGet(object key, ref string val)
        {
            return Cpl_Net.Main.cfgGet(key, ref val);
        }

        public static bool cfgGet(object key, ref int val)
        {
            return Cpl_Net.Main.cfgGet(key, ref val);
        }

        public static void cfgSet(object key, object val)
        {
            Cpl_Net.Main.cfgSet(key, val);
        }

        //! The drawing scales: a directory of scale names ("1:50") and their factors (0.02).
        public static unsafe DataItem acad_scales()
        {
            return new Cpl_Net.DataItem(NativeModule.AcadScales((CCplDataItem*)NativeModule.Allocate(64)));
        }
    }

    /// <summary>
    /// The older name of Cpl_Net.DataItem: holds one and forwards to it; each converts to the
    /// other.
    /// </summary>
    public class DataItem : IDisposable
    {
        private Cpl_Net.DataItem m_item;

        public DataItem()
        {
            m_item = new Cpl_Net.DataItem();
        }

        private DataItem(Cpl_Net.DataItem item)
        {
            m_item = item;
        }

        public static implicit operator DataItem(Cpl_Net.DataItem item)
        {
            return item != null ? new DataItem(item) : null;
        }

        //! The names of the item's entries into keyLst; false, keyLst unchanged, where it has none.
        public bool getKeyList(ref object[] keyLst)
        {
            return m_item.dir(null, ref keyLst);
        }

        public bool get(object key, ref string val)
        {
            return m_item.get(key, ref val);
        }

        public void Dispose()
        {
            m_item.Dispose();
        }
    }
}
