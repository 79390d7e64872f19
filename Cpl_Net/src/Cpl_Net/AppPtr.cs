/*
 * Defines AppPtr, a public class with only an empty constructor.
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
