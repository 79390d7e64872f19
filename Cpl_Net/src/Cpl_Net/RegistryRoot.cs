/*
 * Names registry root keys by fixed integer handle values.
 */
namespace Cpl_Net
{
    public enum RegistryRoot
    {
        kClassesRoot = unchecked((int)0x80000000),
        kLocalMachine = unchecked((int)0x80000002),
        kCurrentUser = unchecked((int)0x80000001)
    }

    
}
