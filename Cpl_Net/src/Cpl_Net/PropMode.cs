namespace Cpl_Net
{
    public enum PropMode : int
    {
        /// <summary>
        /// -1 marks a property mode that has not been set.
        /// </summary>
        kPropUndefined = -1,
        kPropSystem = 0,
        kPropInherit = 1,
        kPropSpecific = 2,

        // Names the callers use: Form takes the drawing's settings, Correct the object's own.
        Form = kPropSystem,
        Correct = kPropSpecific
    }
}
