/*
 * An empty public class whose only member is a parameterless constructor.
 */
namespace Cpl_Net
{
    public class AppPtr
    {
        public AppPtr()
        {
        }
    }
}
