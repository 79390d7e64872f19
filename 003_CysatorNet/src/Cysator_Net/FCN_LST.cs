/*
 * An empty public class with only a parameterless constructor; it holds no state and does nothing.
 */
#pragma warning disable CS0661

namespace Cysator_Net
{
    public class FCN_LST
    {
        public FCN_LST() { }
    }
}
